using System;
using System.IO;
using NorsaBex.MsiAppInstaller.Models;

namespace NorsaBex.MsiAppInstaller
{
    public static class AppInstallConstants
    {
        /// <summary>
        /// The running Revit's version, set by the Dock's start.
        /// </summary>
        public static string CurrentRevitVersion { get; set; }

        public const string FolderDockTools = "DockTools";

        public const string PackIconFolder = "PackIcons";

        /// <summary>
        /// The Dock's own folder under the install root: its log and its settings file.
        /// </summary>
        public static string DockToolsFolder => Path.Combine(
            GetRootFolderForInstall(SettingsModel.InstallAppsInProgramData, Environment.SpecialFolderOption.Create), FolderDockTools);

        /// <summary>
        /// The folder the Dock installs into: the machine's ProgramData or the user's roaming
        /// application data.
        /// </summary>
        public static string GetRootFolderForInstall(bool inProgramData, Environment.SpecialFolderOption option)
        {
            return Environment.GetFolderPath(
                inProgramData ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData,
                option);
        }
    }
}
