using System.Windows.Controls;

namespace NorsaBex.DrareVan.Activation
{
	/// <summary>
	/// Interaction logic for TrialRequestFormControl.xaml
	/// </summary>
	public partial class TrialRequestFormControl : UserControl
	{
		public TrialRequestFormControl()
		{
			InitializeComponent();
        }

        /// <summary>
        /// Opens an absolute hyperlink target with the system's default handler
        /// </summary>
        private void Hyperlink_OnRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            try
            {
                // Relative targets are skipped and the event stays unhandled.
                if (e.Uri.IsAbsoluteUri)
                {
                    System.Diagnostics.Process.Start(
                        new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                    // This is set only after a successful start, and any exception is discarded,
                    // so the event stays unhandled.
                    e.Handled = true;
                }
            }
            catch { }
        }
    }
}
