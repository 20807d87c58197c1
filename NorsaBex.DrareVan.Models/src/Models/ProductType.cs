/*
 * Features is zero, so an unset Type reads as Features.
 */
namespace NorsaBex.DrareVan.Models
{
    public enum ProductType
    {
        Features,
        Suite
    }
}
