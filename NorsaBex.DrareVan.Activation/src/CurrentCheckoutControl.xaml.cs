using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for CurrentCheckoutControl.xaml
    /// </summary>
    public partial class BorrowedLicenseList : UserControl
    {
        /// <summary>
        /// x:Class in CurrentCheckoutControl.xaml must name this class, not the file.
        /// </summary>
        public BorrowedLicenseList()
        {
            InitializeComponent();
        }
    }
}
