using System;
using System.IO;
using NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DockUtilities
{
    public static class InputOutputUtils
    {
        /// <summary>
        /// The Dock's one download folder, so a file left by an earlier run is found again.
        /// </summary>
        public static string GetTemporaryPath()
        {
            return Path.Combine(Path.GetTempPath(), "NorsaBexDockDownloads");
        }

        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// Never throws: the caller checks afterwards whether the file is gone.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine("ErrId:f63e40d382e14fa0ab16f7e28779ec00\nCould not delete file\n" + path, ex, 1);
            }
        }
    }
}
