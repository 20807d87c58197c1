using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for FreeToolForm.xaml
    /// </summary>
    public partial class FreeToolForm : UserControl
    {
        public FreeToolForm()
        {
            // Load errors reach the caller, unlike the screens that log them.
            InitializeComponent();
        }
    }
}
