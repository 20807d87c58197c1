/*
 * Publishes settings as named data slots on the current AppDomain, so any code in that domain can
 * read them by key without a reference to this class. String setters replace null or blank input
 * with a fixed default before storing, and every method swallows exceptions. A failed write is
 * therefore silent, and a failed read returns the caller's default. The parameterless vendor
 * setter copies the selected theme's vendor into its slot, so the slot reflects the theme selected
 * at the moment it runs.
 */
namespace NorsaBex.DrareVan.Themes
{
    using System;
    using System.Windows;

    public class ConfigAppDomain
    {
        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";

        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static string SmartDockAllowMetricsDomainKey = "SmartDockAllowMetricsDomainValue";

        public static void SetValue(string code, string value)
        {
            try
            {
                AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Returns defaulValue when the slot was never set or holds null; any other object is
        /// converted with ToString.
        /// </summary>
        public static string GetValue(string code, string defaulValue)
        {
            try
            {
                var data = AppDomain.CurrentDomain.GetData(code);
                return data != null ? data.ToString() : defaulValue;
            }
            catch
            {
                // ignored
            }

            return defaulValue;
        }

        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Null, empty or whitespace becomes "en"; any non-blank value is stored as given,
            // without checking that it is a two-letter code.
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        public static void SetSmartDockVendorPanelName(string panelName)
        {
            // A blank name becomes "IXSATO Dock", so the slot never holds an empty string after
            // this call.
            if (string.IsNullOrWhiteSpace(panelName))
            {
                panelName = "IXSATO Dock";
            }

            SetValue(SmartDockVendorPanelNameDomainKey, panelName);
        }

        public static string GetDesiredLanguage(string defaultValue)
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        public static void SetDockVendorDomainValue(string owner)
        {
            // Null or blank input becomes "ZALTEZA", the same default GetVendorValue uses.
            if (string.IsNullOrWhiteSpace(owner))
            {
                owner = "ZALTEZA";
            }

            SetValue(SmartDockVendorDomainKey, owner);
        }

        /// <summary>
        /// Reads the vendor from the theme selected now, so call it after SelectedTheme is set.
        /// GetVendorValue never returns blank, so the overload's default does not trigger from
        /// here.
        /// </summary>
        public static void SetDockVendorDomainValue()
        {
            try
            {
                var owner = ThemeManager.GetVendorValue();
                SetDockVendorDomainValue(owner);
            }
            catch
            {
                // ignored
            }
        }

        public static void SetAllowMetricsDomainValue(bool canUseMetrics)
        {
            try
            {
                // Stores a bool rather than a string, so GetValue on this key returns "True" or
                // "False".
                AppDomain.CurrentDomain.SetData(SmartDockAllowMetricsDomainKey, canUseMetrics);
            }
            catch
            {
                // ignored
            }
        }
    }
}
