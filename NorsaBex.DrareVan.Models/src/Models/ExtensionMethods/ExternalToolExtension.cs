using System;
using System.IO;
using NorsaBex.MsiAppInstaller;

namespace NorsaBex.DrareVan.Models.ExtensionMethods
{
    public static class ExternalToolExtension
    {
        /// <summary>
        /// True when Holixa T4R is installed outside the Dock: its add-in manifest is registered
        /// for the running Revit version.
        /// </summary>
        public static bool IsHolixaT4RExternalInstalled()
        {
            var addins = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Autodesk", "Revit", "Addins", AppInstallConstants.CurrentRevitVersion ?? string.Empty);
            return File.Exists(Path.Combine(addins, "HolixaT4R.addin"));
        }
    }
}
