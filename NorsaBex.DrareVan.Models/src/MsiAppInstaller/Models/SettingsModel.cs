/*
 * Static switch read by AppInstallConstants to choose ProgramData over roaming application data.
 */
namespace NorsaBex.MsiAppInstaller.Models
{
    public class SettingsModel
    {
        public static bool InstallAppsInProgramData { get; set; }
    }
}
