/*
 * A single store feature as deserialized from the store JSON. It holds descriptive data and
 * addresses, its install, activation and commerce state, and flags that the Dock's event handlers
 * set for install and uninstall. IsAppActivated also counts NetworkLicense as activated, because
 * only Unlicensed makes it false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json.Serialization;
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.Models
{
    /// <summary>
    /// One installable tool (feature) of the store.
    /// </summary>
    public class AppModel : ModelBase
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime Date { get; set; }
        public string IconUrl { get; set; }
        public string BuyAppUrl { get; set; }
        public string WhatsNewUrl { get; set; }
        public string HelpUrl { get; set; }
        public string AboutProductUrl { get; set; }
        public string ChangeLogUrl { get; set; }
        public string InstallerUrl { get; set; }
        public string AppInstallerLocation { get; set; }
        public string AssemblyPath { get; set; }
        public AppCommercialType AppCommerceType { get; set; }
        public AppStoreStatus AppInstallStatus { get; set; }
        public AppActivationStatus ActivationStatus { get; set; }
        public bool IsAppActivated => ActivationStatus != AppActivationStatus.Unlicensed;
        public bool IsSelectedForInstall { get; set; }
        public bool RecentlyInstalled { get; set; }
        public bool Uninstall { get; set; }
        /// <summary>
        /// Starts as an empty list, so it stays non-null when the JSON omits it. ChangelogList has
        /// no default and may be null.
        /// </summary>
        public List<string> BelongsToProducts { get; set; } = new List<string>();
        public List<string> ChangelogList { get; set; }

        /// <summary>
        /// JsonIgnore leaves the Assembly out of serialization; it is only ever assigned by
        /// LoadAssembly.
        /// </summary>
        [JsonIgnore]
        public Assembly Assembly { get; private set; }

        /// <summary>
        /// Loads the feature's assembly from AssemblyPath; Assembly stays null when there is none.
        /// </summary>
        public void LoadAssembly()
        {
            // An empty path or a missing file leaves Assembly as it was, without throwing.
            if (!string.IsNullOrEmpty(AssemblyPath) && File.Exists(AssemblyPath))
            {
                Assembly = Assembly.LoadFrom(AssemblyPath);
            }
        }

        public override string ToString() => Name;
    }
}
