/*
 * How a product or app is sold; ProductExtensions.IsFree checks only Free.
 */
namespace NorsaBex.DrareVan.Models
{
    public enum AppCommercialType
    {
        Free,
        FreeForEvaluation,
        Purchasable,
        Purchased,
        ReadOnlyFeature
    }
}
