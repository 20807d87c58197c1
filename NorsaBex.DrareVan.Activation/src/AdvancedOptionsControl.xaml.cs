/*
 * Code-behind whose constructor only loads the XAML-defined layout; any exception from loading
 * propagates to the caller.
 */
using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for AdvancedOptionsControl.xaml
    /// </summary>
    public partial class AdvancedOptionsControl : UserControl
    {
        public AdvancedOptionsControl()
        {
            InitializeComponent();
        }
    }    
}
