/*
 * Fixed names and guids of the store's tools, plus the Dock's version values. DockVersion reads
 * the version of the assembly that holds Constants. CurrentRevitVersion only forwards
 * AppInstallConstants, so it is null until the Dock's startup sets it.
 */
using NorsaBex.MsiAppInstaller;

namespace NorsaBex.DrareVan.Models
{
    public static class Constants
    {
        public static class AppName
        {
            public const string SmartBrowserFree = "Smart Browser Free";
            public const string SmartSelect = "Smart Select";
            public const string CutOpeningFree = "Cut Opening Free";
        }

        /// <summary>
        /// In lower case: callers compare them with Guid.ToLower().
        /// </summary>
        public static class AppGuid
        {
            public const string SmartBrowserFree = "ade320af-e06d-482e-9134-8053201881f6";
            public const string SmartSelect = "0260833b-69a7-4507-8ca1-54cbe1092120";
            public const string CutOpeningFree = "67082d04-c71d-4702-97cb-5d1cdeb15e77";
            public const string HolixaForRevit = "a89741d8-5c8c-476d-934c-5d2836e84486";
            /// <summary>
            /// DockUpdateController finds the Dock's store entry by comparing product guids with
            /// this value, using exact, case-sensitive equality.
            /// </summary>
            public const string Dock = "44b33bd3-9ef1-4644-86db-62151aa4f550";
        }

        public static class AppShortName
        {
            public const string BimaxonIcs = "BimaxonIcs";
        }

        public static class DockConstant
        {
            public static string CurrentRevitVersion => AppInstallConstants.CurrentRevitVersion;

            public static string DockVersion => typeof(Constants).Assembly.GetName().Version.ToString();
        }
    }
}
