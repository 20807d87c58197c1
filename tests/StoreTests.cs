/*
 * Exercises store pieces on their own. It covers the ribbon menu loader, using this test assembly
 * as a feature's assembly, and the Dock update and first-run notices, with settings under the
 * tests' temp folders. It also checks how a suite's activation status follows its apps and
 * products. Store is a bare repository that the update controller reads products from.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using NorsaBex.AppApi.Models.Menu;
using NorsaBex.DrareVan.Activation;
using NorsaBex.DrareVan.Data.DataProviders;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Repositories;
using NorsaBex.DrareVan.Services;
using NorsaBex.DrareVan.UI.Controllers;
using NorsaBex.DrareVan.UI.ViewModels.Notification;
using Prism.Events;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class StoreTests
    {
        // The menu items of a feature, as a feature's assembly declares them.
        public static DockableMenuItem OpenItem = new DockableMenuItem("open", "Open", "tool.dll", "Tool.Open") { Enabled = false, ToolTip = "Opens" };
        /// <summary>
        /// This one is a property, while OpenItem is a field, because the loader reads both kinds.
        /// Its Enabled is left at the item's default.
        /// </summary>
        public static DockableMenuItem CloseItem { get; } = new DockableMenuItem("close", "Close", "tool.dll", "Tool.Close");

        class Store : IAllAppsRepository
        {
            public List<ProductModel> AllProducts { get; } = new List<ProductModel>();
        }

        [Fact]
        public void FeatureMenus_AreLoadedOnceOntoThePanelOfTheFeature()
        {
            // The test assembly itself serves as the feature's assembly, so the loader finds
            // OpenItem and CloseItem here.
            var feature = new AppModel { Name = "Tool", AssemblyPath = typeof(StoreTests).Assembly.Location };
            feature.LoadAssembly();
            var uiApp = new UIApplication();

            new DockableMenuLoader(new EventAggregator(), uiApp).LoadMenus(feature);
            // The second load finds a panel named Tool already there and returns. One panel with
            // two buttons remains, not two panels.
            new DockableMenuLoader(new EventAggregator(), uiApp).LoadMenus(feature);

            var panel = Assert.Single(uiApp.RibbonPanels);
            Assert.Equal("Tool", panel.Name);
            // The names are sorted because the loader's order comes from reflection, whose member
            // order is not fixed.
            Assert.Equal(new[] { "close", "open" }, panel.Buttons.Select(b => b.Name).OrderBy(n => n));
            var open = panel.Buttons.Single(b => b.Name == "open");
            // Checks that ClassName, Enabled and ToolTip are copied from the item onto the button.
            Assert.Equal(("Tool.Open", false, "Opens"), (open.ClassName, open.Enabled, open.ToolTip));
        }

        [Fact]
        public void Notices_UpdateWhenTheStoreHasANewerDock_FirstRunClosedOnceForAll()
        {
            TestFolders.Use();
            var store = new Store();
            // A store version of 99.0 is newer than the running Dock, so an update is offered. A
            // version equal to DockVersion offers none.
            store.AllProducts.Add(new ProductModel { Guid = Constants.AppGuid.Dock, Version = "99.0" });
            Assert.True(new DockUpdateController(store).DockUpdateAvailable);
            store.AllProducts[0].Version = Constants.DockConstant.DockVersion;
            Assert.False(new DockUpdateController(store).DockUpdateAvailable);

            var settings = new DockLoadingSettingsProvider();
            Assert.True(settings.Load().DockOpenFirstTime);
            var notice = new GeneralNotificationViewModel(new EventAggregator(), settings);
            // Executing with null runs Close, which hides the notice and saves the cleared flag.
            // Loading again reads it back as false, while the other first-run flag stays true.
            notice.CloseCommand.Execute(null);
            Assert.False(notice.IsVisible);
            Assert.False(settings.Load().DockOpenFirstTime);
            Assert.True(settings.Load().SmartSelectFreeOpenFirstTime);
        }

        [Fact]
        public void SuiteActivation_FollowsItsFeaturesAndProducts()
        {
            var app = new AppModel();
            var suite = new ProductModel { Products = { new ProductModel { Features = { app } } } };
            var activation = new ActivationViewModel();

            // With no activated app anywhere, the suite is Unlicensed. A nested app's
            // NetworkLicense lifts the suite to NetworkLicense, and an Activated app among the
            // suite's own features outranks that.
            activation.SetAppActivationStatus(suite);
            Assert.Equal(AppActivationStatus.Unlicensed, suite.ActivationStatus);
            app.ActivationStatus = AppActivationStatus.NetworkLicense;
            activation.SetAppActivationStatus(suite);
            Assert.Equal(AppActivationStatus.NetworkLicense, suite.ActivationStatus);
            suite.Features.Add(new AppModel { ActivationStatus = AppActivationStatus.Activated });
            activation.SetAppActivationStatus(suite);
            Assert.Equal(AppActivationStatus.Activated, suite.ActivationStatus);
        }
    }
}
