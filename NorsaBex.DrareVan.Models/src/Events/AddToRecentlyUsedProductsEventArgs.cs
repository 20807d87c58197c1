/*
 * Payload naming one product by guid, display name and short app name.
 */
namespace NorsaBex.DrareVan.Events
{
    public class AddToRecentlyUsedProductsEventArgs
    {
        public string ProductGuid { get; set; }
        public string ProductName { get; set; }
        public string ProductAppShortName { get; set; }
    }
}
