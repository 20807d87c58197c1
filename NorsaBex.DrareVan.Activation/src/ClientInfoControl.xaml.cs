using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
	/// <summary>
	/// Interaction logic for ClientInfoControl.xaml
	/// </summary>
	public partial class ClientInfoControl : UserControl
	{
		public ClientInfoControl()
		{
			// Load errors are not caught here and reach whoever creates the control.
			InitializeComponent();
        }
	}    
}
