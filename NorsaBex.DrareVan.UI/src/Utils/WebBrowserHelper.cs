/*
 * Attached properties let XAML bind a WebBrowser's content. Body passes an HTML string to
 * NavigateToString, BindableSource turns a string into the browser's Source URI and logs the
 * outcome, and NavigateToCommand only stores an ICommand. Each property works through its own
 * change callback, or has none, and the only state is the values WPF keeps for each element.
 */
using NorsaBex.DrareVan.Services.Logger;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorsaBex.DrareVan.UI.Utils;

public class WebBrowserHelper
{
    #region Body DependencyProperty
    /// <summary>
    /// WPF calls OnBodyChanged only when the value actually differs, so setting the same string
    /// again does not reload the page.
    /// </summary>
    public static readonly DependencyProperty BodyProperty =
        DependencyProperty.RegisterAttached("Body", typeof(string), typeof(WebBrowserHelper), new PropertyMetadata(OnBodyChanged));
    public static string GetBody(DependencyObject dependencyObject)
    {
        return (string)dependencyObject.GetValue(BodyProperty);
    }

    public static void SetBody(DependencyObject dependencyObject, string body)
    {
        dependencyObject.SetValue(BodyProperty, body);
    }

    static void OnBodyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The cast means Body may only be attached to a WebBrowser; on any other element it throws
        // InvalidCastException.
        var webBrowser = (WebBrowser)d;
        // A null or empty string skips navigation, so the page already shown stays in place.
        if (!string.IsNullOrEmpty((string)e.NewValue))
        {
            webBrowser.NavigateToString((string)e.NewValue);
        }
    }
    #endregion
    #region BindableSource DependencyProperty

    /// <summary>
    /// This controls the displayed "source"
    /// </summary>
    public static readonly DependencyProperty BindableSourceProperty =
          DependencyProperty.RegisterAttached("BindableSource", typeof(string), typeof(WebBrowserHelper),
          new UIPropertyMetadata(null, BindableSourcePropertyChanged));

    public static string GetBindableSource(DependencyObject obj)
    {
        return (string)obj.GetValue(BindableSourceProperty);
    }

    public static void SetBindableSource(DependencyObject obj, string value)
    {
        obj.SetValue(BindableSourceProperty, value);
    }

    /// <summary>
    /// Unlike OnBodyChanged, this handler accepts any element. Targets that are not a WebBrowser
    /// are ignored, and exceptions are caught and logged rather than thrown to the binding.
    /// </summary>
    public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
    {
        try
        {
            if (o is null)
            {
                LoggerInternal.WriteLine("InfoId:fd1bc5d5724c48a1853ed377ad7c09e3\nWebBrowserHelper - DependencyObject o = null");
                return;
            }

            var browser = o as WebBrowser;
            if (browser is not null)
            {
                var uri = string.Empty;
                try
                {
                    // A null value leaves Source unchanged, whereas an empty string below clears
                    // it.
                    if (e.NewValue is null)
                    {
                        // no new value;
                        LoggerInternal.WriteLine("InfoId:bda73a0997e2466691748ac6f2d50fee\nWebBrowserHelper - DependencyProperty (uri) new value = null");
                    }
                    else
                    {
                        // has a new value;
                        uri = e.NewValue as string;
                        // The Uri constructor throws UriFormatException for a relative or
                        // malformed string such as "page.html". The inner catch logs it, and
                        // Source keeps its previous value.
                        browser.Source = !string.IsNullOrEmpty(uri) ? new Uri(uri) : null;
                    }
                }catch (Exception ex)
                {
                    LoggerInternal.WriteLine("ErrId:7916dc482a644c38abe48499c1ca1ec3\nUnexpected error occurred", ex, 1);
                }

                // This runs even after a failed assignment, so the logged Source is whatever the
                // browser holds now.
                if (browser.Source is null)
                {
                    LoggerInternal.WriteLine("InfoId:0ac35ec3-167d-4d5f-b87b-d3392996866d\nBROWSER HELPER: Bindable source null");
                }
                else
                {
                    LoggerInternal.WriteLine($"InfoId:b81440f8-0459-4e18-a857-cfbdfea8521f\nBROWSER HELPER: Bindable source: {browser.Source}");
                }

            }
        }catch (Exception ex)
        {
            LoggerInternal.WriteLine("ErrId:a7c25b510348449e967d5aecc6743042\nUnexpected error occurred", ex, 1);
        }
    }

    #endregion
    #region NavigateToCommand DependencyProperty

    public static void SetNavigateToCommand(DependencyObject obj, ICommand value)
    {
        obj.SetValue(NavigateToCommandProperty, value);
    }

    public static ICommand GetNavigateToCommand(DependencyObject obj)
    {
        return (ICommand)obj.GetValue(NavigateToCommandProperty);
    }

    /// <summary>
    /// It is registered without a change callback, so setting the command has no effect inside this
    /// class.
    /// </summary>
    public static readonly DependencyProperty NavigateToCommandProperty =
        DependencyProperty.RegisterAttached("NavigateToCommand", typeof(ICommand), typeof(WebBrowserHelper), new PropertyMetadata(null));

    #endregion
}
