/*
 * Checks two things in the Themes assembly's settings. Blank settings fall back to built-in
 * defaults, a bool reads back as text, and a key that was never set gives the caller's default.
 * The compiled vendor dictionaries also sit at the paths the theme loader asks for.
 */
using System.Collections;
using System.Linq;
using System.Resources;
using NorsaBex.DrareVan.Themes;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void BlankInputsGiveDefaults_MetricsReadBackAsText_UnsetKeyGivesDefault()
        {
            // A single space counts as blank, so language, panel name and vendor each read back as
            // their default rather than the space.
            ConfigAppDomain.SetDesiredLanguage(" ");
            ConfigAppDomain.SetSmartDockVendorPanelName(" ");
            ConfigAppDomain.SetDockVendorDomainValue(" ");
            ConfigAppDomain.SetAllowMetricsDomainValue(true);

            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("x"));
            Assert.Equal("IXSATO Dock", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "x"));
            Assert.Equal("ZALTEZA", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorDomainKey, "x"));
            // The bool true is stored so that it reads back as "True", which is the text
            // bool.ToString gives.
            Assert.Equal("True", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockAllowMetricsDomainKey, "x"));
            Assert.Equal("d", ConfigAppDomain.GetValue("NeverSetKey", "d"));
        }

        [Fact]
        public void VendorDictionaries_LieWhereThemeManagersPackUrisLookForThem()
        {
            // ThemeManager loads "/NorsaBex.DrareVan.Themes;component/<vendor>/VendorInfo.xaml",
            // which WPF finds as "<vendor>/vendorinfo.baml" among the assembly's resources.
            var themes = typeof(ConfigAppDomain).Assembly;
            // g.resources is the resource set WPF builds from an assembly's compiled XAML. Its
            // entries are lower-cased paths ending in .baml.
            using var reader = new ResourceReader(themes.GetManifestResourceStream("NorsaBex.DrareVan.Themes.g.resources"));
            var names = reader.Cast<DictionaryEntry>().Select(e => (string)e.Key).ToList();

            Assert.Contains("zalteza/vendorinfo.baml", names);
            // There are 22 vendor dictionaries, each exactly one folder deep, so the name holds a
            // single slash. Adding or removing a vendor folder changes this count.
            Assert.Equal(22, names.Count(n => n.EndsWith("/vendorinfo.baml") && n.Count(c => c == '/') == 1));
        }
    }
}
