/*
 * Loads NLMView's XAML in its constructor, logging any exception instead of throwing; its base
 * type comes from the XAML's root element, since none is declared here.
 */
using System;
using System.CodeDom.Compiler;
using NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DrareVan.Activation;

/// <summary>
/// Interaction logic for NLMControl.xaml
/// </summary>
public partial class NLMView
{
    public NLMView()
    {
        try
        {
            InitializeComponent();        
        }
        catch (Exception exception)
        {
            LoggerInternal.WriteLine(
                "ErrId:892149b4-4a32-406e-9fdf-31807802cbfe\nUnexpected error occurred", exception,
                1);
        }
        
    }
}
