/*
 * Carries the whole ProductModel whose installed apps get flagged for uninstall.
 */
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Events
{
    public class UninstallProductEventArgs
    {
        public ProductModel Product { get; set; }
    }
}
