/*
 * Holds a fixed set of named themes, each pointing to a VendorInfo.xaml resource dictionary in
 * this assembly, and tracks one selected theme. Lookups such as GetValue and GetVendorValue read
 * string entries from the selected theme's dictionary, which LoadTheme loads on first use and
 * caches by theme name. ApplyTheme merges a theme's dictionary into the application's or a
 * control's resources, first removing the dictionary it merged there before. The shared static
 * state is the selected theme, the load cache and the table of merged dictionaries per owner.
 */
namespace NorsaBex.DrareVan.Themes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;

    public static class ThemeManager
    {
        /// <summary>
        /// Keyed by the application or control a theme was merged into, so applying again can first
        /// remove the dictionary merged last time. Weak keys, so a closed window can still be collected.
        /// </summary>
        private static readonly ConditionalWeakTable<System.Windows.Threading.DispatcherObject, ResourceDictionary>
            CurrentThemes;

        /// <summary>
        /// Maps theme name to its loaded dictionary. Entries are never removed, so a name is loaded
        /// at most once per process, and a null result from a failed cast is cached as well.
        /// </summary>
        private static readonly IDictionary<string, ResourceDictionary> LoadedThemes;
        /// <summary>
        /// Runs before any member is used, so every Theme field, the lists and the caches exist
        /// before the first lookup.
        /// </summary>
        static ThemeManager()
        {
            DALDANEX = new Theme("DALDANEX theme", new Uri("/NorsaBex.DrareVan.Themes;component/DALDANEX/VendorInfo.xaml", UriKind.Relative));

            ZALTEZA = new Theme("ZALTEZA theme", new Uri("/NorsaBex.DrareVan.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));
            ZaltezaTst = new Theme("ZaltezaTst theme", new Uri("/NorsaBex.DrareVan.Themes;component/ZaltezaTst/VendorInfo.xaml", UriKind.Relative));

            IXSATO = new Theme("IXSATO theme", new Uri("/NorsaBex.DrareVan.Themes;component/IXSATO/VendorInfo.xaml", UriKind.Relative));
            IxsatoAu = new Theme("IxsatoAu theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoAu/VendorInfo.xaml", UriKind.Relative));
            IxsatoBeLx = new Theme("IxsatoBeLx theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoBeLx/VendorInfo.xaml", UriKind.Relative));
            IxsatoCz = new Theme("IxsatoCz theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoCz/VendorInfo.xaml", UriKind.Relative));
            IxsatoEs = new Theme("IxsatoEs theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoEs/VendorInfo.xaml", UriKind.Relative));
            IxsatoIn = new Theme("IxsatoIn theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoIn/VendorInfo.xaml", UriKind.Relative));
            IxsatoFi = new Theme("IxsatoFi theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoFi/VendorInfo.xaml", UriKind.Relative));
            IxsatoHu = new Theme("IxsatoHU theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoHu/VendorInfo.xaml", UriKind.Relative));
            IxsatoNL = new Theme("IxsatoNL theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoNL/VendorInfo.xaml", UriKind.Relative));
            IxsatoPL = new Theme("IxsatoPL theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoPL/VendorInfo.xaml", UriKind.Relative));
            IxsatoPr = new Theme("IxsatoPr theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoPr/VendorInfo.xaml", UriKind.Relative));
            IxsatoTr = new Theme("IxsatoTr theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoTr/VendorInfo.xaml", UriKind.Relative));
            IxsatoUk = new Theme("IxsatoUk theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoUk/VendorInfo.xaml", UriKind.Relative));
            IxsatoUS = new Theme("IxsatoUS theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoUS/VendorInfo.xaml", UriKind.Relative));
            IxsatoExternal = new Theme("IxsatoExternal theme", new Uri("/NorsaBex.DrareVan.Themes;component/IxsatoExternal/VendorInfo.xaml", UriKind.Relative));

            DALSARA = new Theme("DALSARA theme", new Uri("/NorsaBex.DrareVan.Themes;component/DALSARA/VendorInfo.xaml", UriKind.Relative));

            SELRABEX = new Theme("SELRABEX theme", new Uri("/NorsaBex.DrareVan.Themes;component/SELRABEX/VendorInfo.xaml", UriKind.Relative));

            TALMELIX = new Theme("TALMELIX theme", new Uri("/NorsaBex.DrareVan.Themes;component/TALMELIX/VendorInfo.xaml", UriKind.Relative));
            Reseller = new Theme("Reseller theme", new Uri("/NorsaBex.DrareVan.Themes;component/Reseller/VendorInfo.xaml", UriKind.Relative));

            // Same URI as ZALTEZA but a different name. LoadTheme therefore loads and caches a
            // separate dictionary for it.
            ZALTEZAProgramFiles = new Theme("ZALTEZAProgramFiles theme", new Uri("/NorsaBex.DrareVan.Themes;component/ZALTEZA/VendorInfo.xaml", UriKind.Relative));

            // Contains every Theme field declared below, in this order.
            MyThemes = new[]
            {
                ZALTEZA, ZaltezaTst,
                IXSATO, IxsatoAu, IxsatoBeLx, IxsatoCz, IxsatoEs, IxsatoIn, IxsatoFi, IxsatoHu, IxsatoNL,
                IxsatoPL, IxsatoPr, IxsatoTr, IxsatoUk, IxsatoUS, IxsatoExternal, DALDANEX, DALSARA, SELRABEX, TALMELIX,
                Reseller, ZALTEZAProgramFiles
            };

            // Until SelectedTheme is assigned, every lookup reads IxsatoAu's dictionary.
            _selectedTheme = IxsatoAu;

            CurrentThemes = new ConditionalWeakTable<System.Windows.Threading.DispatcherObject, ResourceDictionary>();
            LoadedThemes = new Dictionary<string, ResourceDictionary>();
            // Starts as the same sequence as MyThemes but can be reassigned; ApplyTheme validates
            // against whatever it holds then, and treats null as empty, which rejects every theme.
            AvailableThemes = MyThemes;
        }
        public static Theme DALDANEX;

        public static Theme ZALTEZA;
        public static Theme ZaltezaTst;

        public static Theme IXSATO;
        public static Theme IxsatoAu;
        public static Theme IxsatoBeLx;
        public static Theme IxsatoCz;
        public static Theme IxsatoEs;
        public static Theme IxsatoIn;
        public static Theme IxsatoFi;
        public static Theme IxsatoHu;
        public static Theme IxsatoNL;
        public static Theme IxsatoPL;
        public static Theme IxsatoPr;
        public static Theme IxsatoTr;
        public static Theme IxsatoUk;
        public static Theme IxsatoUS;
        public static Theme IxsatoExternal;

        public static Theme DALSARA;

        public static Theme SELRABEX;

        public static Theme TALMELIX;

        public static Theme Reseller;

        public static Theme ZALTEZAProgramFiles;

        public static IEnumerable<Theme> MyThemes;
        
        public static IEnumerable<Theme> AvailableThemes { get; set; }

        private static Theme _selectedTheme;

        /// <summary>
        /// Assigning only changes which dictionary later lookups read; it merges nothing into any
        /// resources, which needs ApplyTheme.
        /// </summary>
        public static Theme SelectedTheme
        {
            get { return _selectedTheme; }
            set { _selectedTheme = value; }
        }


        /// <summary>
        /// Each access goes through LoadTheme, so the first read for a theme loads it and later
        /// reads hit the cache. A null SelectedTheme makes this throw, which the lookup methods
        /// catch.
        /// </summary>
        static ResourceDictionary SelectedThemeResources => LoadTheme(SelectedTheme);

        public static string VendorLogo => GetVendorLogo();

        /// <summary>
        /// The indexer gives null for a missing key, so ToString throws and the catch leaves the
        /// empty string; a failed load ends the same way.
        /// </summary>
        public static string GetVendorLogo()
        {
            var logo = "";
            try
            {
                logo = SelectedThemeResources["LogoResourceName"].ToString();
            }
            catch
            {
                // ignored
            }

            return logo;
        }

        public static string GetValue(string key)
        {
            try
            {
                // The null-conditional turns a missing key into an empty string without an
                // exception; the catch covers load failures.
                return SelectedThemeResources[key]?.ToString() ?? string.Empty;
            }
            catch
            {
                // ignored
            }

            return "";
        }

        /// <summary>
        /// For example, a Vendor entry of "   ", a missing entry or a failed load each return
        /// "ZALTEZA".
        /// </summary>
        public static string GetVendorValue()
        {
            var defaultVendor = "ZALTEZA";
            try
            {
                var vendor = SelectedThemeResources["Vendor"].ToString();
                return !string.IsNullOrWhiteSpace(vendor) ? vendor : defaultVendor;
            }
            catch
            {
                return defaultVendor;
            }
        }

        /// <summary>
        /// Prefers the theme's SupportRequest entry and falls back to
        /// AppStoreSourceConstants.SupportRequestUrl when that entry is missing or blank.
        /// </summary>
        public static string GetSupportRequestUrl()
        {
            var url = "";
            try
            {
                url = GetValue("SupportRequest");
            }
            catch
            {
                // ignored
            }

            if (string.IsNullOrWhiteSpace(url))
            {
                url = AppStoreSourceConstants.SupportRequestUrl;
            }

            return url;
        }

        /// <summary>
        /// Falls back to a fixed address when the theme has no non-blank SupportEmail entry.
        /// </summary>
        public static string GetSupportEmail()
        {
            var email = "";
            try
            {
                email = GetValue("SupportEmail");
            }
            catch
            {
                // ignored
            }

            return string.IsNullOrWhiteSpace(email) ? "support@helpdesk.example" : email;
        }

        /// <summary>
        /// Swallows every exception, including the unknown-theme ArgumentException and a missing
        /// Application.Current, so a rejected theme leaves the current resources unchanged without
        /// any signal.
        /// </summary>
        public static void ApplyTheme(Theme theme)
        {
            try
            {
                if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme))
                {
                    throw new ArgumentException("Unknown theme!");
                }

                ApplyThemeImpl(Application.Current, Application.Current.Resources, theme);
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Unlike the application-wide overload, this lets the unknown-theme ArgumentException
        /// reach the caller.
        /// </summary>
        public static void ApplyTheme(System.Windows.FrameworkElement control, Theme theme)
        {
            if ((AvailableThemes ?? Enumerable.Empty<Theme>()).All(x => x != theme))
            {
                throw new ArgumentException("Unknown theme!");
            }

            ApplyThemeImpl(control, control.Resources, theme);
        }

        /// <summary>
        /// Removing the previous dictionary before adding keeps at most one theme dictionary from
        /// this class per owner. Reapplying the same theme removes and re-adds the same cached
        /// instance, and that instance can be merged into several owners at once.
        /// </summary>
        static void ApplyThemeImpl(System.Windows.Threading.DispatcherObject @object, ResourceDictionary resources,
            Theme theme)
        {
            if (CurrentThemes.TryGetValue(@object, out var current))
            {
                resources.MergedDictionaries.Remove(current);
            }

            // A theme without a Uri only removes the previous dictionary. If the load yields null,
            // nothing is added and the old table entry stays, which a later Remove ignores.
            if (theme != null && theme.Uri != null)
            {
                var newTheme = LoadTheme(theme);
                if (newTheme != null)
                {
                    resources.MergedDictionaries.Add(newTheme);
                    CurrentThemes.AddOrUpdate(@object, newTheme);
                }
            }
        }

        /// <summary>
        /// Keys by Name, so themes that share a Uri but differ in name each get their own
        /// dictionary. If LoadComponent throws, nothing is cached and the next call tries again.
        /// </summary>
        static ResourceDictionary LoadTheme(Theme theme)
        {
            if (LoadedThemes.ContainsKey(theme.Name))
            {
                return LoadedThemes[theme.Name];
            }

            var resource = Application.LoadComponent(theme.Uri) as ResourceDictionary;
            LoadedThemes.Add(theme.Name, resource);
            return resource;
        }

        /// <summary>
        /// The body is empty, so calling it changes nothing.
        /// </summary>
        internal static void ApplyCurrentTheme(System.Windows.FrameworkElement control)
        {
        }
    }
}
