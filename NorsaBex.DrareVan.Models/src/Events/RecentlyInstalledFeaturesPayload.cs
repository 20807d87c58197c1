/*
 * Wraps the list of recently installed products; the list has no default and may be null.
 */
using System.Collections.Generic;
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Events
{
    public class RecentlyInstalledFeaturesPayload
    {
        public List<ProductModel> RecentlyInstalledFeatures { get; set; }
    }
}
