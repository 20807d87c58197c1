/*
 * Prism pub-sub event whose payload names one product three ways.
 */
using Prism.Events;

namespace NorsaBex.DrareVan.Events
{
    public class AddToRecentlyUsedProductsEvent : PubSubEvent<AddToRecentlyUsedProductsEventArgs>
    {
    }
}
