/*
 * Unlicensed is value zero, so a status never set defaults to Unlicensed.
 */
namespace NorsaBex.DrareVan.Models
{
    public enum AppActivationStatus
    {
        Unlicensed,
        Activated,
        NetworkLicense
    }
}
