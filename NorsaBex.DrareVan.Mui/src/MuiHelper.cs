/*
 * Wraps a localized-string lookup that is tied to this assembly.
 */
using System.Text;
using System.Reflection;

namespace NorsaBex.DrareVan.Mui
{
    public class MuiHelper
    {
        public static string TranslateText(string key, string defaultValue)
        {
            // GetExecutingAssembly gives the assembly containing MuiHelper, not the caller's.
            return Ac.Mui.Localization.GetString(Assembly.GetExecutingAssembly(), key, defaultValue, null, false, false);
        }
    }
}
