using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for ActivationField.xaml
    /// </summary>
    public partial class ActivationField : UserControl
    {
        public ActivationField()
        {
            // Load errors reach the caller here, unlike the screens that log them.
            InitializeComponent();
        }
    }
}
