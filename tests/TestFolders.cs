using System;
using System.IO;
using NorsaBex.MsiAppInstaller;

namespace NorsaBex.DrareVan.Tests
{
    /// <summary>
    /// Points the Dock's folders (downloads, log, settings, icons) into a temp folder of the tests'
    /// own, through the environment that Path.GetTempPath and the application data folder read.
    /// </summary>
    public static class TestFolders
    {
        public static readonly string Root = Directory.CreateTempSubdirectory("dock-tests-").FullName;

        static TestFolders()
        {
            Environment.SetEnvironmentVariable("TMPDIR", Root + "/");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            AppInstallConstants.CurrentRevitVersion = "2025";
        }

        public static void Use()
        {
        }
    }
}
