/*
 * Helpers over a product tree that flatten its features into one list without duplicates. They
 * answer activation, install and licence questions from the product's own status and that list.
 * GetSingleApps walks Features before Products, depth first, so the first app found with a given
 * Guid is the one kept.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NorsaBex.DrareVan.Models.ExtensionMethods
{
    /// <summary>
    /// The rules the store's lists and commands use on products and their apps.
    /// </summary>
    public static class ProductExtensions
    {
        /// <summary>
        /// Every app of the product and of its products, once each.
        /// </summary>
        public static List<AppModel> GetSingleApps(this ProductModel product, bool onlyInstalled)
        {
            var apps = new List<AppModel>();
            Collect(product, apps);
            // Filtering after collecting keeps duplicate removal over all apps; NotInstalled is
            // the only state counted as not installed.
            return onlyInstalled ? apps.Where(a => a.AppInstallStatus != AppStoreStatus.NotInstalled).ToList() : apps;
        }

        static void Collect(ProductModel product, List<AppModel> apps)
        {
            foreach (var app in product.Features)
            {
                // Matching on Guid keeps an app shared by several sub-products only once. Example:
                // two suites each holding the same Guid add it once.
                if (!apps.Any(a => a.Guid == app.Guid)) apps.Add(app);
            }

            foreach (var child in product.Products)
            {
                Collect(child, apps);
            }
        }

        public static bool IsProductActivated(this ProductModel product)
        {
            return product.ActivationStatus != AppActivationStatus.Unlicensed;
        }

        public static bool IsAnyActivated(this ProductModel product)
        {
            // Unlike IsProductActivated, this is also true when a single nested app is activated,
            // e.g. an Unlicensed suite with one Activated feature.
            return product.IsProductActivated() || product.GetSingleApps(false).Any(a => a.IsAppActivated);
        }

        public static bool IsFree(this ProductModel product)
        {
            return product.ProductCommerceType == AppCommercialType.Free;
        }

        public static bool IsInstalled(this ProductModel product)
        {
            var apps = product.GetSingleApps(false);
            // The Count check makes a product with no apps count as not installed, since All is
            // true on an empty list.
            return apps.Count > 0 && apps.All(a => a.AppInstallStatus != AppStoreStatus.NotInstalled);
        }

        public static bool IsAnyInstalled(this ProductModel product)
        {
            return product.GetSingleApps(true).Count > 0;
        }

        public static bool IsNetworkLicense(this ProductModel product)
        {
            return product.ActivationStatus == AppActivationStatus.NetworkLicense
                || product.GetSingleApps(false).Any(a => a.ActivationStatus == AppActivationStatus.NetworkLicense);
        }

        public static bool IsNullOrEmptyIList(this IList list)
        {
            return list == null || list.Count == 0;
        }
    }
}
