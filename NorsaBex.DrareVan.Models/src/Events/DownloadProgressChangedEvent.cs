/*
 * Prism event publishing an integer progress value for a named product and app.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class DownloadProgressChangedEvent : PubSubEvent<DownloadProgressChangedEventArgs>
    {
    }
}
