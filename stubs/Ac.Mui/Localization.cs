// Stand-in for Ac.Mui, the host's translation library, which no registry serves: looks a key up
// among an assembly's string resources for the current UI culture; a miss gives the default.
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Ac.Mui
{
    public static class Localization
    {
        /// <summary>
        /// The Dock passes no culture (the current UI culture is taken) and false for both flags.
        /// </summary>
        public static string GetString(Assembly assembly, string key, string defaultValue, CultureInfo culture, bool flag1, bool flag2)
        {
            foreach (var name in assembly.GetManifestResourceNames())
            {
                if (!name.EndsWith(".resources")) continue;
                var value = new ResourceManager(name.Substring(0, name.Length - ".resources".Length), assembly)
                    .GetString(key, culture ?? CultureInfo.CurrentUICulture);
                if (value != null) return value;
            }

            return defaultValue ?? key;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key, string defaultValue)
        {
            return GetString(Assembly.GetCallingAssembly(), key, defaultValue, null, false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetString(string key)
        {
            return GetString(Assembly.GetCallingAssembly(), key, null, null, false, false);
        }
    }
}
