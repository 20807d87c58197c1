/*
 * Prism event; DockApplication.OpenView handles it by opening a window for the product.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class OpenViewEvent : PubSubEvent<OpenViewEventArgs>
    {
    }
}
