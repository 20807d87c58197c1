// Plays Revit's part for the Dock, and no more: builds the stand-in's UIControlledApplication,
// calls the Dock's OnStartup, shows each registered pane in a window, hands over the running
// UIApplication, and calls OnShutdown when the windows close. Runs on Windows only (WPF).
using System;
using System.Windows;
using Autodesk.Revit.UI;
using NorsaBex.DrareVan.UI;

namespace RevitHost
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var app = new Application { ShutdownMode = ShutdownMode.OnLastWindowClose };
            var revit = new UIControlledApplication(args.Length > 0 ? args[0] : "2025");
            var dock = new DockApplication();
            dock.OnStartup(revit);
            foreach (var pane in revit.DockablePanes)
            {
                new Window { Title = pane.Key, Content = pane.Value, Width = 900, Height = 700 }.Show();
            }

            revit.Initialize(new UIApplication());
            app.Exit += (sender, e) => dock.OnShutdown(revit);
            app.Run();
        }
    }
}
