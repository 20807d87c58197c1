/*
 * Fetches a changelog text file from an address and splits it into display lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DrareVan.Services
{
    public class ChangeLogHelper
    {
        /// <summary>
        /// The non-empty lines of the changelog at the address; none when it can't be read.
        /// </summary>
        public List<string> BuildChangeLog(string url)
        {
            try
            {
                using (var client = new WebClient())
                {
                    // Splits on CRLF and LF, with CRLF listed first so a Windows line ending isn't
                    // split as a lone LF. Example: a, CRLF, CRLF, b gives the two lines a and b,
                    // because empty entries are dropped. Lines holding only spaces are kept.
                    return client.DownloadString(url)
                        .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine("ErrId:58e7e21b16c545238591b646f76fe6e5\nUnexpected error occurred", ex, 1);
                return new List<string>();
            }
        }
    }
}
