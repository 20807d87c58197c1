using System;
using System.IO;
using NorsaBex.MsiAppInstaller;

namespace NorsaBex.DrareVan.Services.Logger
{
    /// <summary>
    /// Appends lines, and the exceptions that come with them, to the Dock's log file.
    /// </summary>
    public static class LoggerInternal
    {
        private static readonly object Sync = new object();

        public static void WriteLine(string message, Exception exception = null, int level = 0)
        {
            try
            {
                var folder = AppInstallConstants.DockToolsFolder;
                Directory.CreateDirectory(folder);
                lock (Sync)
                {
                    File.AppendAllText(Path.Combine(folder, "Dock.log"),
                        $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message}{(exception != null ? Environment.NewLine + exception : "")}{Environment.NewLine}");
                }
            }
            catch
            {
                // The log must never break the Dock.
            }
        }
    }
}
