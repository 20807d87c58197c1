namespace NorsaBex.DrareVan.Models
{
    /// <summary>
    /// First-time flags of the Dock and of the free tools, kept in the Dock's settings file.
    /// </summary>
    public class DockLoadingSettings
    {
        public bool DockOpenFirstTime { get; set; } = true;
        public bool SmartBrowserFreeOpenFirstTime { get; set; } = true;
        public bool SmartSelectFreeOpenFirstTime { get; set; } = true;
        public bool CutOpeningFreeOpenFirstTime { get; set; } = true;
    }
}
