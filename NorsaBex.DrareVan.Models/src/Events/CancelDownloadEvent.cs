/*
 * Prism event with no payload; publishing it is the whole signal.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class CancelDownloadEvent : PubSubEvent
    {
    }
}
