/*
 * The constructor only loads the XAML layout; a load exception is not caught and reaches whoever
 * creates the control.
 */
using System.Windows;
using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for ClientInfoStandaloneActivationControl.xaml
    /// </summary>
    public partial class ClientInfoStandaloneActivationControl : UserControl
    {
        public ClientInfoStandaloneActivationControl()
        {
            InitializeComponent();            
        }
    }
}
