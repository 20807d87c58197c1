/*
 * Marker interface; it declares no members for implementers to provide.
 */
namespace NorsaBex.DrareVan.Data.Interfaces
{
    public interface IViewModel
    {
    }
}
