using System.Windows.Controls;

namespace NorsaBex.DrareVan.UI.Views
{
    /// <summary>
    /// The store's pane, on an AppsViewModel.
    /// </summary>
    public partial class AppsView : UserControl
    {
        public AppsView()
        {
            InitializeComponent();
        }
    }
}
