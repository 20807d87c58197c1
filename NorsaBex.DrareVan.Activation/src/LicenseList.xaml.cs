/*
 * Loads the list's XAML layout on construction, and a load failure is logged rather than thrown.
 */
using System;
using System.Windows.Controls;
using NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for LicenseList.xaml
    /// </summary>
    public partial class LicenseList : UserControl
    {
        public LicenseList()
        {
            try
            {
                InitializeComponent();                
            }
            catch (Exception exception)
            {
                // Logs a fixed error id, the caught exception and the value 1; nothing is
                // rethrown, so the list may be partly built.
                LoggerInternal.WriteLine(
                    "ErrId:cbad2870047c430cb9515984a56989b2\nUnexpected error occurred", exception,
                    1);
            }
        }

    }
}
