/*
 * Code-behind that only loads the XAML layout; load exceptions are not caught here.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for ManualActivationControl.xaml
    /// </summary>
    public partial class ManualActivationControl : UserControl
    {
        public ManualActivationControl()
        {
            InitializeComponent();
        }
    }
}
