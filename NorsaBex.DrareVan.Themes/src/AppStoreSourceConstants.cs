/*
 * Builds vendor-specific service addresses by joining a base address, the vendor segment read from
 * the selected theme, and a path such as products, intro, subscriptions, feed or agreement. Each
 * getter asks ThemeManager for the vendor when it runs, so the result follows whichever theme is
 * selected at that moment. The support addresses are plain public fields, and the contact email
 * comes straight from ThemeManager.
 */
namespace NorsaBex.DrareVan.Themes
{
    using NorsaBex.MsiAppInstaller;

    public class AppStoreSourceConstants
    {
        private static string AppStoreSourceUrl = "https://api.dock.example/public/vendors/";

        /// <summary>
        /// Public and writable; ThemeManager.GetSupportRequestUrl returns this value when the
        /// selected theme has no non-blank SupportRequest entry.
        /// </summary>
        public static string SupportRequestUrl = "http://vendor-site.example/v1/products/dock/support";

        private static string AppStorePublic = "https://api.dock.example/public/vendors/";

        public static string SupportContactUsUrl = "https://emea.support.reseller.example/";

        /// <summary>
        /// All vendor-specific addresses take the vendor segment from the selected theme.
        /// GetVendorValue falls back to "ZALTEZA", so that segment is never blank.
        /// </summary>
        public static string GetAppStoreSourceUrl()
        {
            var vendorValue = ThemeManager.GetVendorValue();
            var revitVersion = AppInstallConstants.CurrentRevitVersion;
            // With vendor segment V and version value N, this yields the base address, then V,
            // then "/products?year=N"; the version comes from AppInstallConstants, not from the
            // theme.
            return $"{AppStoreSourceUrl}{vendorValue}/products?year={revitVersion}";
        }

        public static string GetIntroUrl()
        {
            var vendorValue = ThemeManager.GetVendorValue();
            return $"{AppStoreSourceUrl}{vendorValue}/intro";
        }

        public static string GetProductGuidMapUrl()
        {
            // Fixed address with no vendor segment, so it is the same for every theme.
            return "https://api.dock.example/public/common/guidmap";
        }

        public static string GetMaintenanceDatesUrl()
        {
            var vendorValue = ThemeManager.GetVendorValue();
            // The result ends in a bare "?" with no query parameters of its own.
            return $"{AppStoreSourceUrl}{vendorValue}/subscriptions?";
        }

        public static string GetNewsfeedUrl()
        {
            var vendorValue = ThemeManager.GetVendorValue();
            return $"{AppStoreSourceUrl}{vendorValue}/feed";
        }

        public static string GetLicenseAgreementUrl()
        {
            var vendorValue = ThemeManager.GetVendorValue();
            // This one is built on AppStorePublic, the other vendor addresses on AppStoreSourceUrl.
            return $"{AppStorePublic}{vendorValue}/agreement";
        }

        public static string GetContactUsEmail()
        {
            return ThemeManager.GetSupportEmail();
        }
    }
}
