/*
 * Loads the control's XAML layout on construction, turning any load exception into a log entry.
 */
using System;
using System.Windows.Controls;
using NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for LicenseManagerControl.xaml
    /// </summary>
    public partial class LicenseManagerControl: UserControl
    {
        public LicenseManagerControl()
        {
            try
            {
                InitializeComponent();                
            }
            catch (Exception exception)
            {
                 // Logs its own fixed error id, the exception and the value 1; because nothing is
                 // rethrown, the caller gets a possibly incomplete control.
                 LoggerInternal.WriteLine(
                    "ErrId:62fde3be2da943238fa904bfe4376514\nUnexpected error occurred", exception,
                    1);
            }
        }
    }
}
