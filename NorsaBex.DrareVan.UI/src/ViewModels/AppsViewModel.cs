/*
 * View model behind the apps list. It exposes a filterable ProductCollection and commands that
 * switch between all products and only the user's own. It also routes a clicked product to a
 * detail view, an inactive view or an external page. Most actions here are carried out by
 * publishing Prism events on the shared event aggregator rather than by calling other components
 * directly. SelectedProductGroup is the state shared between clicks: a suite clicked in all-tools
 * mode becomes the group, and the next product click is opened or recorded in terms of that group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Prism.Events;
using NorsaBex.DrareVan.Activation;
using NorsaBex.DrareVan.Data.DataProviders;
using NorsaBex.DrareVan.Data.Interfaces;
using NorsaBex.DrareVan.Events;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Models.BaseClasses;
using NorsaBex.DrareVan.Models.ExtensionMethods;
using NorsaBex.DrareVan.Mui;
using NorsaBex.DrareVan.Repositories;
using NorsaBex.DrareVan.Services;
using NorsaBex.DrareVan.Themes;
using NorsaBex.DrareVan.UI.Controllers;
using NorsaBex.DrareVan.UI.ViewModels.Notification;
using Constants = NorsaBex.DrareVan.Models.Constants;
using Logger = NorsaBex.DrareVan.Services.Logger;

namespace NorsaBex.DrareVan.UI.ViewModels {
    public partial class AppsViewModel : ModelBase, IViewModel
    {
        /// <summary>
        /// Shared event bus; publishing on it is how this view model requests views, installs,
        /// uninstalls, messages and recently-used updates, and subscribing on it is how it hears
        /// about reloads and new installs.
        /// </summary>
        private IEventAggregator _eventAggregator;
        private IAllAppsRepository _allAppsRepo;
        private RevitToolbarController _revitToolbarController;
        private RevitEventsController _revitEventsController;
        private IActivationViewModel _activationViewModel;
        private DockUpdateController _dockUpdateController;
        /// <summary>
        /// Settings source whose Load result supplies the first-run flags read in the constructor
        /// and in DisplayProductDetails.
        /// </summary>
        private IRepository<DockLoadingSettings> _dockLoadingSettingsProvider;

        public System.Windows.Threading.Dispatcher ParentDispatcher { get; set; }
        public List<ProductModel> AllProducts { get; private set; }

        /// <summary>
        /// Backing field; the private setter raises a change notification so a bound list picks up
        /// a replaced collection view.
        /// </summary>
        private ICollectionView _productCollection;
        public ICollectionView ProductCollection
        {
            get { return _productCollection; }
            private set
            {
                _productCollection = value;
                OnPropertyChanged(nameof(ProductCollection));
            }
        }


        public INotificationViewModel NotificationWindow { get; private set; }

        /// <summary>
        /// True in all-tools mode and false in my-tools mode; DisplayProductDetails checks it to
        /// decide whether a clicked suite is only selected as a group or opened.
        /// </summary>
        private bool _allToolsVisible;
        public bool AllToolsVisible
        {
            get { return _allToolsVisible; }
            set
            {
                _allToolsVisible = value;
                OnPropertyChanged(nameof(AllToolsVisible));
            }
        }

        /// <summary>
        /// Fetched from ThemeManager on every read; no change notification is ever raised for it
        /// here.
        /// </summary>
        public string VendorLogo
        {
            get
            {
                return ThemeManager.GetVendorLogo();
            }
        }

        /// <summary>
        /// Suite last clicked in all-tools mode. Later clicks open or record it in place of the
        /// clicked product. Both filter commands reset it, and so does the end of
        /// DisplayProductDetails.
        /// </summary>
        private ProductModel _selectedProductGroup;
        public ProductModel SelectedProductGroup
        {
            get { return _selectedProductGroup; }
            set
            {
                _selectedProductGroup = value;
                OnPropertyChanged(nameof(SelectedProductGroup));
            }
        }

        public ICommand AllToolsCommand { get; private set; }
        public ICommand MyToolsCommand { get; private set; }
        public ICommand DisplayAppDetailsCommand { get; private set; }
        public ICommand InstallationCommand { get; private set; }
        public ICommand InstallCommand { get; private set; }
        public ICommand ReloadAllAppsCommand { get; private set; }
        public ICommand ShowWelcomeDataCommand { get; private set; }


        /// <summary>
        /// Only appended to, through UpdateRecentlyInstaledFeaturesList; duplicates from repeated
        /// payloads are kept.
        /// </summary>
        List<ProductModel> _recentlyInstalledFeatures = new List<ProductModel>();
        //constructor
        public AppsViewModel(
            IAllAppsRepository allAppsRepo
            , IEventAggregator eventAggregator
            , RevitEventsController revitEventsController
            , RevitToolbarController revitToolbarController
            , IActivationViewModel activationViewModel
            , DockUpdateController dockUpdateController
            , IRepository<DockLoadingSettings> dockLoadingSettingsProvider
            , bool skipUpdate = false
        )
        {
            _eventAggregator = eventAggregator;
            _allAppsRepo = allAppsRepo;

            _revitToolbarController = revitToolbarController;
            _revitEventsController = revitEventsController;
            _activationViewModel = activationViewModel;
            _dockUpdateController = dockUpdateController;

            _dockLoadingSettingsProvider = dockLoadingSettingsProvider;
            // Loaded once for the DockOpenFirstTime check below.
            var appSettings = dockLoadingSettingsProvider.Load();

            // DisplayAllProducts at the end of the constructor sets ProductCollection.Filter, so a
            // collection view has to exist by the time it runs.
            LoadAllAppsView();

            AllToolsCommand = new RelayCommand(DisplayAllProducts);
            MyToolsCommand = new RelayCommand(ShowMyProducts);
            DisplayAppDetailsCommand = new RelayCommand<ProductModel>(DisplayProductDetails);
            InstallationCommand = new RelayCommand<ProductModel>(InstallOrUninstallProduct);
            InstallCommand = new RelayCommand<ProductModel>(InstallProductCommand);
            ReloadAllAppsCommand = new RelayCommand(ReloadAll);
            ShowWelcomeDataCommand = new RelayCommand(ShowWelcomeData);

            AllToolsVisible = true;

            // skipUpdate suppresses both this update notification and the first-run notification
            // below.
            if (_dockUpdateController.DockUpdateAvailable && !skipUpdate)
            {
                NotificationWindow = new UpdateNotificationViewModel(_eventAggregator);
            }

            // This check runs after the update check, so when both hold, the general notification
            // replaces the update one. It is only chosen for the concrete ActivationViewModel, and
            // only when network licences are off or no distributor URL is set.
            if (appSettings.DockOpenFirstTime && !skipUpdate)
            {
                if (_activationViewModel is ActivationViewModel viewModel)
                {
                    if (!viewModel.Nlm.UseNetworkLicenses || string.IsNullOrEmpty(viewModel.Nlm.DistributorUrl))
                    {
                        NotificationWindow = new GeneralNotificationViewModel(_eventAggregator, _dockLoadingSettingsProvider);
                    }
                }
            }

            // Reusing LoadAllAppsView here means a published reload rebuilds the list the same way
            // construction did.
            _eventAggregator.GetEvent<ReloadAllAppsEvent>().Subscribe(LoadAllAppsView);
            _eventAggregator.GetEvent<RecentlyInstalledFeaturesEvent>().Subscribe(UpdateRecentlyInstaledFeaturesList);

            // Starts in all-tools mode with no filter and no selected group.
            DisplayAllProducts(null);
        }


        /// <summary>
        /// The command parameter is ignored; the handler only publishes the event.
        /// </summary>
        private void ShowWelcomeData(object obj)
        {
            _eventAggregator.GetEvent<ShowWelcomeDataTestEvent>().Publish();
        }

        /// <summary>
        /// The full reload is left to whoever handles ReloadAllProductsEvent; the local list is
        /// rebuilt only if a ReloadAllAppsEvent follows.
        /// </summary>
        private void ReloadAll(object obj)
        {
            _eventAggregator.GetEvent<ReloadAllProductsEvent>().Publish();
        }

        /// <summary>
        /// A null filter shows every item in the view. Clearing the group and setting
        /// AllToolsVisible means the next suite click is treated as a group selection again.
        /// </summary>
        public void DisplayAllProducts(object obj)
        {
            ProductCollection.Filter = null;
            SelectedProductGroup = null;
            AllToolsVisible = true;
        }

        /// <summary>
        /// Appends the payload's list as is; a null list in the payload would make AddRange throw.
        /// </summary>
        public void UpdateRecentlyInstaledFeaturesList(RecentlyInstalledFeaturesPayload payload)
        {
            _recentlyInstalledFeatures.AddRange(payload.RecentlyInstalledFeatures);
        }


        /// <summary>
        /// Clears the static AppsStore on RepositoryOptionProvider; nothing in this method rebuilds
        /// ProductCollection afterwards.
        /// </summary>
        public void ResetAppProductsList()
        {
            RepositoryOptionProvider.AppsStore = null;
        }

        /// <summary>
        /// Wraps one app in a Features-type product by copying its metadata and adding the app as
        /// its only feature. As a side effect, the product name is appended to the app's
        /// BelongsToProducts, so wrapping the same app twice lists that name twice.
        /// </summary>
        public ProductModel CreateProductFromSingleApp(AppModel appModel)
        {
            var productModel = new ProductModel();

            productModel.Name = appModel.Name;
            productModel.Type = ProductType.Features;
            productModel.Description = appModel.Description;
            productModel.Version = appModel.Version;

            productModel.IconUrl = appModel.IconUrl;

            productModel.BuyAppUrl = appModel.BuyAppUrl;
            productModel.WhatsNewUrl = appModel.WhatsNewUrl;
            productModel.HelpUrl = appModel.HelpUrl;
            productModel.AboutProductUrl = appModel.AboutProductUrl;
            productModel.Date = appModel.Date;

            productModel.ProductCommerceType = appModel.AppCommerceType;

            appModel.BelongsToProducts.Add(productModel.Name);
            productModel.Features.Add(appModel);

            return productModel;
        }

        /// <summary>
        /// My-tools filter: an item stays visible if any of its parts is activated, or if it is
        /// both free and installed. For example, a free product that is not installed is hidden,
        /// while an activated paid product shows even when not installed.
        /// </summary>
        private bool FilterProducts(object obj)
        {
            var product = obj as ProductModel;
            return product.IsAnyActivated() || (product.IsFree() && product.IsInstalled());
        }

        public void ShowMyProducts(object obj)
        {
            // Setting the filter makes the collection view re-evaluate FilterProducts for every
            // item.
            ProductCollection.Filter = FilterProducts;
            SelectedProductGroup = null;
            AllToolsVisible = false;
        }

        private void DisplayProductDetails(ProductModel product)
        {
            // Get only suite
            // fix single features with wrong model structure
            if (product.Type == ProductType.Suite && product.Products.Count == 1)
            {
                // A suite holding exactly one product is swapped for that product, so every later
                // check works on the single item.
                product = product.Products.FirstOrDefault();
            }

            var openUrl = string.Empty;
            // Only a HelpUrl carrying this prefix opens externally. For a HelpUrl made of the
            // prefix followed by an address, Substring(10) drops the 10 prefix characters and
            // leaves the address.
            var externalPrefix = "[external]";
            if (product.HelpUrl?.StartsWith(externalPrefix) == true)
            {
                openUrl = product.HelpUrl.Substring(externalPrefix.Length);
            }

            if (!string.IsNullOrEmpty(openUrl))
            {
                try
                {
                    // UseShellExecute lets the operating system open the address with its default
                    // handler. The method then returns in both the success and failure cases,
                    // without opening a view or clearing SelectedProductGroup.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = openUrl, UseShellExecute = true });
                    Logger.LoggerInternal.WriteLine($"InfoId:0dba9ba0-407a-48a9-8595-0927a9a6cce3\nOpening web page on default web browser - {openUrl}");
                }
                catch (Exception ex)
                {
                    Logger.LoggerInternal.WriteLine($"ErrId:9b0b61d1-546f-4399-917e-772ce5a7c10e\nUnexpected error occurred\nWhen opening web page on default web browser\n{openUrl}", ex);
                }
                return;
            }

			// For feature products, every feature loses its RecentlyInstalled mark. A feature's
			// changelog is built from ChangeLogUrl only the first time it is null. The product
			// copies that list only from the feature whose Guid equals its own.
			if (product.Type == ProductType.Features)
			{
				foreach (var feature in product.Features)
				{
                    feature.RecentlyInstalled = false;

                    if (feature.ChangelogList == null)
                    {
                        feature.ChangelogList = new ChangeLogHelper().BuildChangeLog(feature.ChangeLogUrl);
                        
                        if (product.Guid == feature.Guid)
                        {
                            product.ChangelogList = feature.ChangelogList;
                        }
                    }
                }
			}

			Type typeViewModel = null;

            // In all-tools mode a suite click only refreshes its activation status and becomes the
            // selected group; no view opens here.
            if (product.Type == ProductType.Suite && AllToolsVisible)
            {
                _activationViewModel.SetAppActivationStatus(product);
                SelectedProductGroup = product;
                return;
            }
            //if the product is free, and is installed, 
            if (product.IsFree() && product.IsInstalled()
                &&
                (product.Name == Constants.AppName.SmartBrowserFree || product.Guid.ToLower() == Constants.AppGuid.SmartBrowserFree
                || product.Name == Constants.AppName.SmartSelect || product.Guid.ToLower() == Constants.AppGuid.SmartSelect
                || product.Name == Constants.AppName.CutOpeningFree || product.Guid.ToLower() == Constants.AppGuid.CutOpeningFree)
            )
            {
                // Re-read here to get the per-tool first-open flags.
                var settings = _dockLoadingSettingsProvider.Load();

                // Each of the three tools publishes a start-activation event only while its own
                // first-open flag is set. PackGuid is taken from the selected group, so it is null
                // when no group is selected.
                if ((product.Name == Constants.AppName.SmartBrowserFree || product.Guid.ToLower() == Constants.AppGuid.SmartBrowserFree) && settings.SmartBrowserFreeOpenFirstTime)
                {
                    _eventAggregator.GetEvent<StartFreeToolActivationEvent>()
                        .Publish(new StartFreeToolActivationEventArgs
                        {
                            PackName = product.Name,
                            PackGuid = SelectedProductGroup?.Guid,
                            PackShortName = product.AppShortName
                        });
                    typeViewModel = typeof(ProductDetailViewModel);
                }
                else if ((product.Name == Constants.AppName.SmartSelect || product.Guid.ToLower() == Constants.AppGuid.SmartSelect) && settings.SmartSelectFreeOpenFirstTime)
                {
                    _eventAggregator.GetEvent<StartFreeToolActivationEvent>()
                        .Publish(new StartFreeToolActivationEventArgs
                        {
                            PackName = product.Name,
                            PackGuid = SelectedProductGroup?.Guid,
                            PackShortName = product.AppShortName
                        });
                    typeViewModel = typeof(ProductDetailViewModel);
                }
                else if ((product.Name == Constants.AppName.CutOpeningFree || product.Guid.ToLower() == Constants.AppGuid.CutOpeningFree) && settings.CutOpeningFreeOpenFirstTime)
                {
                    _eventAggregator.GetEvent<StartFreeToolActivationEvent>()
                        .Publish(new StartFreeToolActivationEventArgs
                        {
                            PackName = product.Name,
                            PackGuid = SelectedProductGroup?.Guid,
                            PackShortName = product.AppShortName
                        });
                    typeViewModel = typeof(ProductDetailViewModel);
                }
                else
                {
                    // Not a first open: when a group is selected, the group replaces the clicked
                    // product as the pack that is opened, and it is recorded as recently used.
                    typeViewModel = typeof(ProductDetailViewModel);
                    
                    if (SelectedProductGroup != null)
                    {
                        if (SelectedProductGroup.Guid == "9E34ACA0-3892-489F-A634-9D6288DF1CE5".ToLower() || SelectedProductGroup.Name == "T4R Free")
                        {
                            product = SelectedProductGroup;

                            _eventAggregator.GetEvent<AddToRecentlyUsedProductsEvent>().Publish(new AddToRecentlyUsedProductsEventArgs()
                            {
                                ProductGuid = SelectedProductGroup.Guid,
                                ProductName = SelectedProductGroup.Name,
                                ProductAppShortName = SelectedProductGroup.AppShortName
                            });
                        }
                        else if (SelectedProductGroup != null)
                        {
                            product = SelectedProductGroup;

                            _eventAggregator.GetEvent<AddToRecentlyUsedProductsEvent>().Publish(new AddToRecentlyUsedProductsEventArgs()
                            {
                                ProductGuid = SelectedProductGroup.Guid,
                                ProductName = SelectedProductGroup.Name,
                                ProductAppShortName = SelectedProductGroup.AppShortName
                            });
                        }
                    }
                }



                // This path returns before the final reset, so SelectedProductGroup keeps its
                // value after this view opens.
                _eventAggregator.GetEvent<OpenViewEvent>()
                    .Publish(new OpenViewEventArgs()
                    {
                        PackGroup = SelectedProductGroup,
                        Pack = product,
                        ViewModelType = typeViewModel
                    });

                return;
            }
            else
            {
                // A feature of this product that is already marked for uninstall blocks opening.
                // The translated message fills {0} with the product name, and no view opens.
                if (product.Features.Any(a => a.Uninstall && a.BelongsToProducts.Any(p => p == product.Name)))
                {
                    _eventAggregator.GetEvent<ShowMessageEvent>().Publish(new ShowMessageEventArgs() { Message = string.Format(MuiHelper.TranslateText("messageAppMarkedForUninstalInSessionPleaseRestartReviToComplete", "{0} was marked for uninstall in this Revit session.\n\nPlease restart Revit to complete the uninstall first."), product.Name) });
                    return;
                }
                else
                {
                    // A free product that is not installed opens the detail view immediately, with
                    // the current group passed along.
                    if (product.IsFree() && !product.IsInstalled())
                    {
                        _eventAggregator.GetEvent<OpenViewEvent>()
                            .Publish(new OpenViewEventArgs()
                            {
                                PackGroup = SelectedProductGroup,
                                Pack = product,
                                ViewModelType = typeof(ProductDetailViewModel)
                            });
                    }
                    else if (product.ProductCommerceType == AppCommercialType.ReadOnlyFeature || (product.IsInstalled() && (product.IsAnyActivated() || product.IsNetworkLicense()) || (product.IsFree() || (product.IsAnyActivated() && !product.IsInstalled()))))
                    {
                        // Exception: the product with this short name gets the inactive view while
                        // it is not installed.
                        if (product.AppShortName == Constants.AppShortName.BimaxonIcs && !product.IsInstalled())
                        {
                            typeViewModel = typeof(InactiveProductViewModel);
                        }
                        else
                        {
                            typeViewModel = typeof(ProductDetailViewModel);
                        }
                    }
                    //ActivationStatus = Unlicensed
                    else if (product.ActivationStatus == AppActivationStatus.Unlicensed && product.IsInstalled())
                    {
                        typeViewModel = typeof(ProductDetailViewModel);
                    }
                    else
                    {
                        typeViewModel = typeof(InactiveProductViewModel);
                    }
                }
            }

            // The combined condition means installed, activated and not free. If a selected group
            // contains this product, the group is recorded as recently used. Otherwise only a
            // non-free root product records itself.
            if (typeViewModel == typeof(ProductDetailViewModel) && product.IsInstalled() && (product.IsAnyActivated() && !(product.IsFree() && product.IsInstalled())))
            {
                if (SelectedProductGroup != null && typeViewModel == typeof(ProductDetailViewModel) && product.ProductGroups.Any(g => g.Name == SelectedProductGroup.Name))
                {
                    _eventAggregator.GetEvent<AddToRecentlyUsedProductsEvent>().Publish(new AddToRecentlyUsedProductsEventArgs()
                    {
                        ProductGuid = SelectedProductGroup.Guid,
                        ProductName = SelectedProductGroup.Name,
                        ProductAppShortName = SelectedProductGroup.AppShortName
                    });
                }
                else if (product.IsRootProduct)
                {
                    if (!product.IsFree())
                    {
                        _eventAggregator.GetEvent<AddToRecentlyUsedProductsEvent>().Publish(new AddToRecentlyUsedProductsEventArgs()
                        {
                            ProductGuid = product.Guid,
                            ProductName = product.Name,
                            ProductAppShortName = product.AppShortName
                        });
                    }
                }
            }

            // When a detail view opens for a member of the selected group, the group opens
            // instead. The exception is a read-only feature that is not installed, which keeps
            // showing itself.
            if (SelectedProductGroup != null && typeViewModel == typeof(ProductDetailViewModel) && product.ProductGroups.Any(g => g.Name == SelectedProductGroup.Name))
            {
                if (product.ProductCommerceType != AppCommercialType.ReadOnlyFeature || product.IsInstalled())
                {
                    product = SelectedProductGroup;
                }
            }

            _eventAggregator.GetEvent<OpenViewEvent>()
                .Publish(new OpenViewEventArgs()
                {
                    PackGroup = SelectedProductGroup,
                    Pack = product,
                    ViewModelType = typeViewModel
                });

            // Cleared after the view event so the next click starts without a group.
            SelectedProductGroup = null;
        }

        /// <summary>
        /// Tries the guid first, comparing against the lowercased argument, so only lowercase
        /// stored Guids can match. Then it tries the short name, then the name. The first match
        /// wins, and the result is null when no lookup finds anything. For example, an empty guid
        /// with a matching name skips straight to the later lookups.
        /// </summary>
        public ProductModel GetProductByName(string guid, string name = null, string shortName = null)
        {
            ProductModel product = null;

            if (!string.IsNullOrWhiteSpace(guid))
            {
                product = _allAppsRepo.AllProducts.Where(a => a.Guid == guid.ToLower()).FirstOrDefault();
            }

            if (product == null && !string.IsNullOrWhiteSpace(shortName))
            {
                product = _allAppsRepo.AllProducts.Where(a => a.AppShortName == shortName).FirstOrDefault();
            }

            if (product == null && !string.IsNullOrWhiteSpace(name))
            {
                product = _allAppsRepo.AllProducts.Where(a => a.Name == name).FirstOrDefault();
            }

            return product;
        }

        /// <summary>
        /// Installed products are sent to uninstall. Otherwise &amp;&amp; binds before ||, so a
        /// download is requested when the product is activated, or when it uses a network licence.
        /// For example, a product that is not installed, not activated and not network-licensed
        /// publishes nothing.
        /// </summary>
        private void InstallOrUninstallProduct(ProductModel product)
        {
            if (product.IsInstalled())
            {
                _eventAggregator.GetEvent<UninstallProductEvent>().Publish(new UninstallProductEventArgs() { Product = product });
            }
            else
            {
                if (!product.IsInstalled() && product.IsAnyActivated() || product.IsNetworkLicense())
                {
                    _eventAggregator.GetEvent<DownloadAndInstallSingleProductEvent>().Publish(new DownloadAndInstallSingleProductEventArgs { ProductName = product.Name });
                }
            }
        }

        /// <summary>
        /// Reinstalls only when some part is already installed; otherwise the command does nothing.
        /// </summary>
        private void InstallProductCommand(ProductModel product)
        {
            if (product.IsAnyInstalled())
            {
                _eventAggregator.GetEvent<DownloadAndInstallSingleProductEvent>().Publish(new DownloadAndInstallSingleProductEventArgs { ProductName = product.Name });
                return;
            }
        }

        /// <summary>
        /// For each feature, the assembly is loaded if missing, and dockable menus are built only
        /// once an assembly is present. The UI application for those menus comes from the events
        /// controller. A failure on one feature is logged with its error id, and the loop moves on
        /// to the next feature.
        /// </summary>
        private void LoadDockableMenu(ProductModel product)
        {
            try
            {
                foreach (var feature in product.Features)
                {
                    try
                    {
                        if (feature.Assembly == null)
                        {
                            feature.LoadAssembly();
                        }

                        if (feature.Assembly != null)
                        {
                            new DockableMenuLoader(_eventAggregator, _revitEventsController.UiApp).LoadMenus(feature);
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.LoggerInternal.WriteLine("ErrId:d01770df4f514a279f3c4d614f0af596\nUnexpected error occurred", ex);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Passes the product straight to LoadDockableMenu with no other work.
        /// </summary>
        private void LoadDockableMenu2(ProductModel pr)
        {
            LoadDockableMenu(pr);
        }

        /// <summary>
        /// Hands the product to the activation view model, which sets its activation status; the
        /// suite branch of DisplayProductDetails makes the same call.
        /// </summary>
        private void UpdateSuitesWithActivationKeys(ProductModel product)
        {
            //update the pack
            _activationViewModel.SetAppActivationStatus(product);
        }
    }
}
