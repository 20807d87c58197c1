using NorsaBex.DrareVan.Themes;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void BlankInputsGiveDefaults_MetricsReadBackAsText_UnsetKeyGivesDefault()
        {
            ConfigAppDomain.SetDesiredLanguage(" ");
            ConfigAppDomain.SetSmartDockVendorPanelName(" ");
            ConfigAppDomain.SetDockVendorDomainValue(" ");
            ConfigAppDomain.SetAllowMetricsDomainValue(true);

            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("x"));
            Assert.Equal("IXSATO Dock", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorPanelNameDomainKey, "x"));
            Assert.Equal("ZALTEZA", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockVendorDomainKey, "x"));
            Assert.Equal("True", ConfigAppDomain.GetValue(ConfigAppDomain.SmartDockAllowMetricsDomainKey, "x"));
            Assert.Equal("d", ConfigAppDomain.GetValue("NeverSetKey", "d"));
        }
    }
}
