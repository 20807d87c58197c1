/*
 * Builds the control's WPF content from its XAML and, if loading throws, logs the exception
 * instead of letting construction fail, so the control still exists but may be partly built.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using NorsaBex.DrareVan.Services.Logger;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Repositories;


namespace NorsaBex.DrareVan.Activation
{
    /// <summary>
    /// Interaction logic for ActivationControl.xaml
    /// </summary>
    public partial class ActivationControl
    {
        public ActivationControl()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception e)
            {
                LoggerInternal.WriteLine(
                    "ErrId:7fa353854c4c4117b2a87e719f593dac\nUnexpected error occurred", e,
                    1);
            }
        }
    }
}
