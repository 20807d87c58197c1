/*
 * Loads the layout from XAML in the constructor; the XAML's x:Class must name
 * AvailableCheckoutsView for InitializeComponent to exist.
 */
using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for AvailableCheckoutsControl.xaml
    /// </summary>
    public partial class AvailableCheckoutsView : UserControl
    {
        public AvailableCheckoutsView()
        {
            InitializeComponent();            
        }
    }
}
