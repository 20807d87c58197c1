/*
 * Holds no members; DockApplication only creates it and passes it to AppsViewModel.
 */
namespace NorsaBex.DrareVan.UI.Controllers
{
    public class RevitToolbarController
    {
    }
}
