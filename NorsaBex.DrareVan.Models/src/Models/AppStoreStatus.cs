/*
 * NotInstalled is zero and the default; ProductExtensions treats any other value as installed.
 */
namespace NorsaBex.DrareVan.Models
{
    public enum AppStoreStatus
    {
        NotInstalled,
        UpToDate,
        UpdateAvailable
    }
}
