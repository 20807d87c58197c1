/*
 * Payload-less Prism event; its handler opens the intro page in a web browser window.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class ShowWelcomeDataTestEvent : PubSubEvent
    {
    }
}
