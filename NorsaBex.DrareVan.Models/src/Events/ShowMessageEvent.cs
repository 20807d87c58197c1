/*
 * Prism event; DockApplication shows its message in a box titled with the pane title.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class ShowMessageEvent : PubSubEvent<ShowMessageEventArgs>
    {
    }
}
