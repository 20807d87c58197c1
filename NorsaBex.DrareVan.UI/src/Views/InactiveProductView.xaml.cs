using System.Windows.Controls;

namespace NorsaBex.DrareVan.UI.Views
{
    /// <summary>
    /// The product page, on an InactiveProductViewModel.
    /// </summary>
    public partial class InactiveProductView : UserControl
    {
        public InactiveProductView()
        {
            InitializeComponent();
        }
    }
}
