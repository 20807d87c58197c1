/*
 * Prism event; DockApplication's handler flags the product's installed apps for uninstall.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class UninstallProductEvent : PubSubEvent<UninstallProductEventArgs>
    {
    }
}
