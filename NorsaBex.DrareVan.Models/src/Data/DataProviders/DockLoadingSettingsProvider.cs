/*
 * Persists DockLoadingSettings as JSON in the Dock's tools folder. Load falls back to a new
 * default instance when the file is missing or when reading or parsing throws. Save creates the
 * folder before writing. Both log a failure instead of letting the exception reach the caller.
 */
using System;
using System.IO;
using System.Text.Json;
using NorsaBex.DrareVan.Data.Interfaces;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Services.Logger;
using NorsaBex.MsiAppInstaller;

namespace NorsaBex.DrareVan.Data.DataProviders
{
    /// <summary>
    /// Reads and saves the Dock's settings file; without one every first-time flag is true.
    /// </summary>
    public class DockLoadingSettingsProvider : IRepository<DockLoadingSettings>
    {
        /// <summary>
        /// Recomputed on each use, so it follows the current value of
        /// SettingsModel.InstallAppsInProgramData.
        /// </summary>
        string SettingsFile => Path.Combine(AppInstallConstants.DockToolsFolder, "DockLoadingSettings.json");

        public DockLoadingSettings Load()
        {
            try
            {
                if (File.Exists(SettingsFile))
                {
                    return JsonSerializer.Deserialize<DockLoadingSettings>(File.ReadAllText(SettingsFile));
                }
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine("ErrId:4b362a48d6724266893f55a92d172cea\nCould not read the Dock's settings", ex, 1);
            }

            return new DockLoadingSettings();
        }

        public void Save(DockLoadingSettings item)
        {
            try
            {
                // Creates the tools folder first, since WriteAllText fails when its directory does
                // not exist.
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
                File.WriteAllText(SettingsFile, JsonSerializer.Serialize(item));
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine("ErrId:03f3234b9be74cfbb69046d82e135c5f\nCould not save the Dock's settings", ex, 1);
            }
        }
    }
}
