// Stand-in for Revit's UI API (Autodesk.Revit.UI), the host program that loads the Dock and is not
// rebuilt here: only what the Dock's start and its menu loader call. The host (examples/RevitHost)
// fills it in and shows what the Dock registers.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Succeeded
    }

    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);

        Result OnShutdown(UIControlledApplication application);
    }

    /// <summary>
    /// What the host hands an add-in at start: its version and the dockable pane registration.
    /// </summary>
    public class UIControlledApplication
    {
        public UIControlledApplication(string versionNumber)
        {
            VersionNumber = versionNumber;
        }

        public string VersionNumber { get; }

        public Dictionary<string, FrameworkElement> DockablePanes { get; } = new Dictionary<string, FrameworkElement>();

        /// <summary>
        /// Raised by the host once it runs, with the application the add-ins then work with.
        /// </summary>
        public event EventHandler<UIApplication> ApplicationInitialized;

        public void RegisterDockablePane(string title, FrameworkElement pane)
        {
            DockablePanes[title] = pane;
        }

        public void Initialize(UIApplication uiApplication)
        {
            ApplicationInitialized?.Invoke(this, uiApplication);
        }
    }

    /// <summary>
    /// The running host, with its ribbon.
    /// </summary>
    public class UIApplication
    {
        public List<RibbonPanel> RibbonPanels { get; } = new List<RibbonPanel>();

        public RibbonPanel CreateRibbonPanel(string panelName)
        {
            var panel = new RibbonPanel(panelName);
            RibbonPanels.Add(panel);
            return panel;
        }
    }

    public class RibbonPanel
    {
        public RibbonPanel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public List<PushButton> Buttons { get; } = new List<PushButton>();

        public PushButton AddPushButton(string name, string text, string assemblyPath, string className)
        {
            var button = new PushButton { Name = name, Text = text, AssemblyPath = assemblyPath, ClassName = className };
            Buttons.Add(button);
            return button;
        }
    }

    public class PushButton
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string AssemblyPath { get; set; }
        public string ClassName { get; set; }
        public bool Enabled { get; set; } = true;
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
    }
}
