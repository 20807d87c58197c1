using System.Windows.Controls;

namespace NorsaBex.DrareVan.UI.Views
{
    /// <summary>
    /// The product page, on a ProductDetailViewModel.
    /// </summary>
    public partial class ProductDetailView : UserControl
    {
        public ProductDetailView()
        {
            InitializeComponent();
        }
    }
}
