using Autodesk.Revit.UI;

namespace NorsaBex.DrareVan.UI.Controllers
{
    /// <summary>
    /// Keeps the UIApplication that Revit hands over once it runs; UiApp is null until then.
    /// </summary>
    public class RevitEventsController
    {
        public UIApplication UiApp { get; private set; }

        public RevitEventsController(UIControlledApplication application)
        {
            application.ApplicationInitialized += OnApplicationInitialized;
        }

        private void OnApplicationInitialized(object sender, UIApplication uiApp)
        {
            UiApp = uiApp;
        }
    }
}
