using System.Linq;
using System.Reflection;
using Autodesk.Revit.UI;
using NorsaBex.AppApi.Models.Menu;
using NorsaBex.DrareVan.Models;
using Prism.Events;

namespace NorsaBex.DrareVan.Services
{
    /// <summary>
    /// Puts a feature's menus on Revit's ribbon: one push button for each public static
    /// DockableMenuItem field or property in the feature's assembly, on a panel named after the
    /// feature.
    /// </summary>
    public class DockableMenuLoader
    {
        private UIApplication _uiApp;

        public DockableMenuLoader(IEventAggregator eventAggregator, UIApplication uiApp)
        {
            _uiApp = uiApp;
        }

        public void LoadMenus(AppModel feature)
        {
            // The feature's panel exists once its menus are loaded.
            if (_uiApp.RibbonPanels.Any(p => p.Name == feature.Name))
            {
                return;
            }

            var flags = BindingFlags.Public | BindingFlags.Static;
            var menuItems = feature.Assembly.GetTypes()
                .SelectMany(t => t.GetFields(flags).Where(f => f.FieldType == typeof(DockableMenuItem)).Select(f => f.GetValue(null))
                    .Concat(t.GetProperties(flags).Where(p => p.PropertyType == typeof(DockableMenuItem)).Select(p => p.GetValue(null))))
                .Cast<DockableMenuItem>()
                .ToList();

            var panel = _uiApp.CreateRibbonPanel(feature.Name);
            foreach (var item in menuItems)
            {
                var button = panel.AddPushButton(item.Name, item.Text, item.AssemblyPath, item.ClassName);
                button.Enabled = item.Enabled;
                button.ToolTip = item.ToolTip;
                button.LongDescription = item.LongDescription;
            }
        }
    }
}
