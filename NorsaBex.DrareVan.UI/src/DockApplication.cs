/*
 * Wires the Dock into Revit at startup. It records the Revit version and configures the vendor,
 * pane name and language, then builds one EventAggregator with the view models, repository and
 * downloader around it. Handlers subscribed on that aggregator turn published events into
 * downloads, uninstall flags, reloads, message boxes and windows. The store view and the licence
 * manager are registered as dockable panes, each with the selected theme applied.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Autodesk.Revit.UI;
using NorsaBex.DrareVan.Activation;
using NorsaBex.DrareVan.Data.DataProviders;
using NorsaBex.DrareVan.Events;
using NorsaBex.DrareVan.Models.ExtensionMethods;
using NorsaBex.DrareVan.Mui;
using NorsaBex.DrareVan.Repositories;
using NorsaBex.DrareVan.Services.Installation;
using NorsaBex.DrareVan.Themes;
using NorsaBex.DrareVan.UI.Controllers;
using NorsaBex.DrareVan.UI.Utils;
using NorsaBex.DrareVan.UI.ViewModels;
using NorsaBex.DrareVan.UI.Views;
using NorsaBex.MsiAppInstaller;
using Prism.Events;

namespace NorsaBex.DrareVan.UI
{
    /// <summary>
    /// The Dock's entry point: Revit creates it and calls OnStartup once, at its own start.
    /// </summary>
    public class DockApplication : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            // Set before anything else, so code reading AppInstallConstants.CurrentRevitVersion,
            // such as the add-in manifest check, sees the running version.
            AppInstallConstants.CurrentRevitVersion = application.VersionNumber;

            // This translated title names the store pane, is handed to the vendor configuration,
            // and titles every message box and the intro window.
            var appsPaneTitle = MuiHelper.TranslateText("titleDockPane", "IXSATO Dock");
            ConfigAppDomain.SetDockVendorDomainValue();
            ConfigAppDomain.SetSmartDockVendorPanelName(appsPaneTitle);
            ConfigAppDomain.SetDesiredLanguage(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);

            // One aggregator is passed to AppsViewModel and AppDownloader and carries the
            // subscriptions below, so a publish from either one reaches these handlers.
            var eventAggregator = new EventAggregator();
            var activationViewModel = new ActivationViewModel();
            // The same repository instance backs AppsViewModel and DockUpdateController, so both
            // read one cached product list.
            var allAppsRepository = new AllAppsRepository();
            var appsViewModel = new AppsViewModel(allAppsRepository, eventAggregator, new RevitEventsController(application),
                new RevitToolbarController(), activationViewModel, new DockUpdateController(allAppsRepository),
                new DockLoadingSettingsProvider());
            var appDownloader = new AppDownloader(eventAggregator);

            eventAggregator.GetEvent<DownloadAndInstallSingleProductEvent>().Subscribe(args =>
            {
                // A click asks for the whole product; AppDownloader's own rule still picks by licence and status.
                var product = appsViewModel.GetProductByName(null, args.ProductName);
                // A name that matches no product is ignored without any message.
                if (product == null) return;
                foreach (var app in product.GetSingleApps(false)) app.IsSelectedForInstall = true;
                appDownloader.DownloadSingleProduct(product, false);
            });
            // The installed apps are marked for uninstall; DisplayProductDetails then asks for a Revit restart.
            eventAggregator.GetEvent<UninstallProductEvent>().Subscribe(args =>
            {
                // Only flags are set here; this handler removes no files.
                foreach (var app in args.Product.GetSingleApps(true)) app.Uninstall = true;
            });
            eventAggregator.GetEvent<ReloadAllProductsEvent>().Subscribe(() =>
            {
                // Order matters: ResetAppProductsList runs before ReloadAllAppsEvent is published,
                // so listeners see its result.
                appsViewModel.ResetAppProductsList();
                eventAggregator.GetEvent<ReloadAllAppsEvent>().Publish();
            });
            // Message events and error events are shown the same way, as a plain message box
            // titled with the pane title.
            eventAggregator.GetEvent<ShowMessageEvent>().Subscribe(args => MessageBox.Show(args.Message, appsPaneTitle));
            eventAggregator.GetEvent<ErrorOccuredEvent>().Subscribe(args => MessageBox.Show(args.Message, appsPaneTitle));
            eventAggregator.GetEvent<OpenViewEvent>().Subscribe(OpenView);
            eventAggregator.GetEvent<ShowWelcomeDataTestEvent>().Subscribe(() =>
            {
                // The page address is set through WebBrowserHelper's bindable source before the
                // window shows the browser.
                var browser = new WebBrowser();
                WebBrowserHelper.SetBindableSource(browser, AppStoreSourceConstants.GetIntroUrl());
                ShowWindow(appsPaneTitle, browser);
            });

            // Once Revit runs, the view is loaded again, now with the features' ribbon menus.
            application.ApplicationInitialized += (sender, uiApplication) => eventAggregator.GetEvent<ReloadAllAppsEvent>().Publish();

            // Each pane gets its view model as DataContext and the selected theme before it is
            // handed to RegisterDockablePane.
            application.RegisterDockablePane(appsPaneTitle, Themed(new AppsView { DataContext = appsViewModel }));
            application.RegisterDockablePane(MuiHelper.TranslateText("titleLicenseManager", "License manager"),
                Themed(new LicenseManagerControl { DataContext = activationViewModel }));
            // Every path that reaches here reports Succeeded; nothing above returns a failure
            // result.
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            // Nothing is released on shutdown; success is reported unconditionally.
            return Result.Succeeded;
        }

        /// <summary>
        /// Opens the product page that AppsViewModel chose, in a window of its own. An event that
        /// names no view model type opens nothing.
        /// </summary>
        static void OpenView(OpenViewEventArgs args)
        {
            if (args.ViewModelType == null) return;
            // Only ProductDetailViewModel gets ProductDetailView; any other type gets
            // InactiveProductView.
            FrameworkElement view = args.ViewModelType == typeof(ProductDetailViewModel) ? new ProductDetailView() : new InactiveProductView();
            // Activator.CreateInstance needs a public constructor on ViewModelType that takes Pack
            // and then PackGroup; without one it throws.
            view.DataContext = Activator.CreateInstance(args.ViewModelType, args.Pack, args.PackGroup);
            // The window is titled with the pack's name.
            ShowWindow(args.Pack.Name, view);
        }

        static void ShowWindow(string title, FrameworkElement content)
        {
            // Each call opens a new modeless 800 by 600 window; unlike ShowDialog, Show returns at
            // once.
            new Window { Title = title, Content = Themed(content), Width = 800, Height = 600 }.Show();
        }

        static FrameworkElement Themed(FrameworkElement element)
        {
            // Applies the theme to the element in place and returns the same instance, so calls
            // can be nested inline.
            ThemeManager.ApplyTheme(element, ThemeManager.SelectedTheme);
            return element;
        }
    }
}
