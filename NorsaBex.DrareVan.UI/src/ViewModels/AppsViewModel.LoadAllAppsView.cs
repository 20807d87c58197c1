using System.Linq;
using System.Windows.Data;
using NorsaBex.DrareVan.Models.ExtensionMethods;

namespace NorsaBex.DrareVan.UI.ViewModels
{
    public partial class AppsViewModel
    {
        /// <summary>
        /// Takes the store's products from the repository and shows them. The ribbon menus of the
        /// installed products are loaded only once Revit runs, when its UIApplication exists.
        /// </summary>
        public void LoadAllAppsView()
        {
            AllProducts = _allAppsRepo.AllProducts;
            ProductCollection = CollectionViewSource.GetDefaultView(AllProducts);

            if (_revitEventsController.UiApp != null)
            {
                foreach (var product in AllProducts.Where(p => p.IsAnyInstalled()))
                {
                    LoadDockableMenu(product);
                }
            }
        }
    }
}
