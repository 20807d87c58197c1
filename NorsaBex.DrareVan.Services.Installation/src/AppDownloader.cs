/*
 * Downloads the installers and icons for the apps of one or more products, and reports progress,
 * errors and cancellation through Prism events. DownloadMultipleProducts handles the products one
 * after another. For each product it fetches the icons, filters the product's apps into
 * _appsForDownload, records the product in _downloadingProduct and then calls
 * DownloadAppsInternalAsync. DownloadAppsInternalAsync makes a temporary folder and calls
 * DownloadAppAsync for each app, which tries each file up to _maxAttempts times through a new
 * WebClient. That client's completion and progress events feed _tcs and the progress event. The
 * event handlers read whatever state the latest run stored in these fields, and a
 * CancelDownloadEvent cancels the client currently held in _client.
 */
using NorsaBex.DockUtilities;
using NorsaBex.DrareVan.Events;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Models.ExtensionMethods;
using NorsaBex.DrareVan.Mui;
using NorsaBex.DrareVan.Services.Logger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using NorsaBex.MsiAppInstaller;
using Prism.Events;


namespace NorsaBex.DrareVan.Services.Installation
{
    public class AppDownloader : IAppDownloader
    {
        IEventAggregator _eventAggregator;
        /// <summary>
        /// Number of tries per installer file; a cancelled request ends the loop early instead of
        /// using up the remaining tries.
        /// </summary>
        readonly int _maxAttempts = 3;
        /// <summary>
        /// Product whose apps are being downloaded; the progress handler reads its name for every
        /// progress event it publishes.
        /// </summary>
        ProductModel _downloadingProduct;
        /// <summary>
        /// Apps queued for the current product; rebuilt per product, read by
        /// DownloadAppsInternalAsync and searched by installer URL in the progress handler.
        /// </summary>
        List<AppModel> _appsForDownload;
        /// <summary>
        /// Last WebClient created, by either an installer or an icon download; CancelDownload
        /// cancels this one, so a cancel reaches the transfer in progress.
        /// </summary>
        WebClient _client;
        /// <summary>
        /// Replaced before every installer attempt and completed by OnDownloadCompleted; a false
        /// result means the completed event reported an error.
        /// </summary>
        TaskCompletionSource<bool> _tcs;

        public AppDownloader(IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            // From here on, every CancelDownloadEvent published for the lifetime of this object
            // calls CancelDownload.
            _eventAggregator.GetEvent<CancelDownloadEvent>().Subscribe(CancelDownload);
        }

        public async Task<List<AppModel>> DownloadSingleProduct(ProductModel product,
            bool isAutoInstall, bool? isUpdate = null)
        {
            // Wraps the product in a one-item list so that single and multiple downloads share the
            // same selection rules, download path and return value.
            return await this.DownloadMultipleProducts(new List<ProductModel> { product }, isAutoInstall, isUpdate);
        }
        /// <summary>
        /// Returns every app downloaded across all products; null products are skipped, and a
        /// product whose downloads fail adds nothing but does not stop the products after it.
        /// </summary>
        public async Task<List<AppModel>> DownloadMultipleProducts(List<ProductModel> products,
            bool isAutoInstall, bool? isUpdate = null)
        {
            List<AppModel> downloadedSuccesfully = new List<AppModel>();
            foreach (var product in products)
            {
                if (product == null) continue;
                // Icons come first, for the product and each of its groups; icon failures are
                // logged inside DownloadProductIcon and never stop the app downloads.
                await DownloadProductIcon(product);

                if (product.ProductGroups?.Count > 0)
                {
                    foreach (var item in product.ProductGroups)
                    {
                        await DownloadProductIcon(item);
                    }
                }


                LoggerInternal.WriteLine($"MessageId:93611147334540f88f0c986acd34d51b: Collecting apps for download for product: {product}");
                // Reset per product, so DownloadAppsInternalAsync and the progress handler see
                // only this product's apps.
                _appsForDownload = new List<AppModel>();
                foreach (var app in product.GetSingleApps(false))
                {
                    LoggerInternal.WriteLine($"MessageId:93611147334540f88f0c986acd34d51b:Single app in product: {app}");
                    if (isUpdate.GetValueOrDefault(false) == true && app.AppInstallStatus == AppStoreStatus.UpdateAvailable)
                    {
                        // App selected for update so auto-selecting this
                        app.IsSelectedForInstall = true;
                    }

                    // Auto-install selects every app that is not up to date, whatever its earlier
                    // selection; a manual run keeps the existing selection.
                    if (isAutoInstall && app.AppInstallStatus != AppStoreStatus.UpToDate)
                    {
                        app.IsSelectedForInstall = true;
                    }

                    // An app is queued only if four things hold: it was not downloaded for an
                    // earlier product (matched by Guid); it is licensed in one of the listed ways
                    // or the run is auto-install; it needs installing or updating; and it is
                    // selected. Example: with isAutoInstall true, an unactivated app with status
                    // UpdateAvailable was just selected, passes the licence test through
                    // isAutoInstall and is queued. With status UpToDate it fails unless it is the
                    // Holixa for Revit app and its external tool is not installed.
                    if (app != null && !downloadedSuccesfully.Any(x => x.Guid == app.Guid) &&
                        (((product.IsProductActivated() || app.IsAppActivated || app.AppCommerceType == AppCommercialType.FreeForEvaluation || app.AppCommerceType == AppCommercialType.Purchased) ||
                        isAutoInstall) &&
                        (app.AppInstallStatus != AppStoreStatus.UpToDate ||
                        (app.Guid == Constants.AppGuid.HolixaForRevit &&
                        app.AppInstallStatus == AppStoreStatus.UpToDate &&
                        !ExternalToolExtension.IsHolixaT4RExternalInstalled()) ||
                        app.AppInstallStatus == AppStoreStatus.UpdateAvailable) &&
                        app.IsSelectedForInstall))
                    {
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: App Activation status: {app.ActivationStatus}");
                        LoggerInternal.WriteLine($"MessageId:3ac6bf4e6d7d40ea914215919c9bdda1: App added for download: {app}");
                        _appsForDownload.Add(app);
                    }
                    else if (app != null && !downloadedSuccesfully.Any(x => x.Guid == app.Guid))
                    {

                        // Rejected apps are logged together with every input the filter used, so
                        // the reason can be read from the log.
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: App NOT added for download: {app}");
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: Is Selected For Install: {app.IsSelectedForInstall}");
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: App Install Status: {app.AppInstallStatus}");
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: App Activation status: {app.ActivationStatus}");
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: Is App Activated: {app.IsAppActivated}");
                        LoggerInternal.WriteLine($"MessageId:318037d22ac742818de9dc13df2fac97: App Commerce Type: {app.AppCommerceType}");

                    }
                    else
                    {
                        // Reached for apps that were already downloaded for an earlier product; an
                        // exception while building this log line is logged instead of thrown.
                        try
                        {
                            LoggerInternal.WriteLine($"MessageId:7c0d7384e2aa4527ac704f04bd3b9816\nUnexpected error occurred\nApplication valid: {app != null}\nApplication already downloaded or not set for installation: {downloadedSuccesfully.Any(x => x.Guid == app.Guid)}");
                        }
                        catch (Exception ex)
                        {
                            LoggerInternal.WriteLine($"ErrId:beb6cac0dabb4896aa7995f0e948f898\nUnexpected error occurred", ex, 1);
                        }
                    }

                }

                if (_appsForDownload.Count > 0)
                {
                    // Set before downloading so that progress events carry this product's name.
                    _downloadingProduct = product;

                    // A null or empty result means nothing from this product is added to the
                    // combined list.
                    var downloadedForSingleProduct = await DownloadAppsInternalAsync();
                    if (downloadedForSingleProduct?.Count > 0)
                        downloadedSuccesfully.AddRange(downloadedForSingleProduct);
                    else
                    {
                        LoggerInternal.WriteLine($"ErrId:fe74cc616d58400b99cf5e72f623fb61\nProduct: {product.Name}\nDownloaded apps count {downloadedForSingleProduct?.Count}\ndownloadedSuccesfully returns null" );
                    }
                }
                else
                {
                    LoggerInternal.WriteLine($"MessageId:fa8c1cdb3857427884071e543b7e89e2\nUnexpected error occurred. No apps for download.\nProduct: {product.Name}\nApps For Download Count: {_appsForDownload.Count}");

                }
            }
            return downloadedSuccesfully;
        }

        /// <summary>
        /// Downloads every queued app into one temporary folder and returns the apps that now have
        /// an installer file. It publishes an ErrorOccuredEvent and returns null when the list is
        /// empty, the folder is missing, an app fails or an exception escapes.
        /// </summary>
        async Task<List<AppModel>> DownloadAppsInternalAsync()
        {
            List<AppModel> downloadedSuccesfully = new List<AppModel>();
            if (!_appsForDownload.IsNullOrEmptyIList())
            {
                string tempFolder = InputOutputUtils.GetTemporaryPath();
                try
                {
                    LoggerInternal.WriteLine($"MessageId:12faae9d-11de-4cba-b74f-33ce71f22641\nDownloading apps to {tempFolder}\nDownloading apps from the list:\n" +
                        string.Join("\n", _appsForDownload.Select(x => x.Name)));

                    // CreateDirectory does nothing if the folder already exists; the Exists check
                    // then confirms the folder is there before any download starts.
                    Directory.CreateDirectory(tempFolder);

                    if (Directory.Exists(tempFolder))
                    {
                        foreach (var app in _appsForDownload)
                        {
                            // Apps without an installer URL are only logged and skipped, so they
                            // are missing from the result.
                            if (!string.IsNullOrEmpty(app.InstallerUrl))
                            {
                                LoggerInternal.WriteLine($"MessageId:47dda8cb64cf4ec3ba23b11995b839a5: Downloading app: {app}");

                                // Finally - download the apps
                                await DownloadAppAsync(app, tempFolder);

                                // DownloadAppAsync returns the app even after its last failed try,
                                // so success is judged by the installer path it set and by that
                                // file being present.
                                if (!string.IsNullOrWhiteSpace(app.AppInstallerLocation) &&
                                    InputOutputUtils.FileExists(app.AppInstallerLocation))
                                {
                                    LoggerInternal.WriteLine($"InfoId:a2567e9a-e995-456a-8a62-f542084116bb\nApp downloaded - {app}-{app.AppInstallerLocation}");
                                    downloadedSuccesfully.Add(app);

                                }
                                else
                                {
                                    // The first failed app ends the whole product: the remaining
                                    // apps are not attempted and null is returned.
                                    LoggerInternal.WriteLine($"Failed to download {app}");
                                    _eventAggregator.GetEvent<ErrorOccuredEvent>().Publish(new ErrorOccuredEventArgs()
                                    {
                                        Message = MuiHelper.TranslateText("messageCouldNotCompleteDownload", "Could not complete download.")
                                    });

                                    LoggerInternal.WriteLine($"InfoId:63459efa-1241-473e-981c-d38c25cf9ef8\nAppDownloader: Download failure, not all apps downloaded");
                                    return null;
                                }
                            }
                            else
                            {
                                LoggerInternal.WriteLine($"ErrId:f83279e95e764ee397f291a8263f6071\nUnexpected error occurred\nInstaller Url for {app.Name} is empty");
                            }
                        }
                    }
                    else
                    {
                        LoggerInternal.WriteLine($"Failed to create temporary download folder - {tempFolder}");
                        _eventAggregator.GetEvent<ErrorOccuredEvent>().Publish(new ErrorOccuredEventArgs()
                        {
                            Message = MuiHelper.TranslateText("messageCouldNotCreateTemporaryFolder", "Could not create temporary folder for downloads")
                        });
                        return null;
                    }
                }
                catch (Exception ex)
                {
                    LoggerInternal.WriteLine($"ErrId:7b50431b67af41cd84e5b213dc6bcc70\nAppDownloader: Download failure", ex, 1);
                    string msg = "";
                    // Cancellation arrives here because DownloadAppAsync rethrows it. The
                    // framework's cancel message is replaced by a user-facing text, and any other
                    // exception message is published as it is.
                    if (ex.Message == "The request was aborted: The request was canceled.")
                    {
                        msg = "Operation cancelled by user";
                    }
                    else
                        msg = ex.Message;
                    _eventAggregator.GetEvent<ErrorOccuredEvent>().Publish(new ErrorOccuredEventArgs()
                    {
                        Message = msg
                    });
                    return null;
                }
            }
            else
            {
                LoggerInternal.WriteLine("No apps for download");
                _eventAggregator.GetEvent<ErrorOccuredEvent>().Publish(new ErrorOccuredEventArgs()
                {
                    Message = MuiHelper.TranslateText("messageNoValidUrlForApps", "No valid url for apps was found")
                });
                return null;
            }

            // Example: three apps are queued, one with an empty URL, and the other two download.
            // That gives 2 of 3, which is logged and still returned; zero downloaded returns null.
            if (_appsForDownload.Count == downloadedSuccesfully.Count)
            {
                return downloadedSuccesfully;
            }
            else if (downloadedSuccesfully.Any())
            {
                LoggerInternal.WriteLine($"Info:ad67375a-20da-43be-b52f-7c77de1f501f\nDownloaded {downloadedSuccesfully.Count}/{_appsForDownload.Count} apps");
                return downloadedSuccesfully;
            }
            else
            {
                LoggerInternal.WriteLine($"Info:21a9b7e4-a396-4216-b3e4-04da1b13c760\nNo apps downloaded");
                return null;
            }
        }

        /// <summary>
        /// Downloads app.InstallerUrl into tempFolder and returns the app with AppInstallerLocation
        /// set on the first non-empty file; after the last failed try the app is returned
        /// unchanged.
        /// </summary>
        async Task<AppModel> DownloadAppAsync(AppModel app, string tempFolder)
        {
            int attempt = 0;
            while (attempt < _maxAttempts)
            {
                attempt++;
                // Each attempt gets its own completion source for OnDownloadCompleted to complete.
                _tcs = new TaskCompletionSource<bool>();
                // Stored in _client before use so CancelDownload can reach this transfer; the
                // using block disposes it at the end of each attempt.
                using (_client = new WebClient())
                {
                    try
                    {

                        // Every request carries the Revit and Dock version headers.
                        _client.Headers.Add("RevitVersion", Constants.DockConstant.CurrentRevitVersion);
                        _client.Headers.Add("DockVersion", Constants.DockConstant.DockVersion);

                        _client.DownloadFileCompleted += OnDownloadCompleted;

                        string url = app.InstallerUrl;
                        try
                        {

                            // Builds a proxy from the system default proxy address for this URL,
                            // using the current user's default network credentials. A failure here
                            // is only logged, and the download goes on with the client's own proxy
                            // setting.
                            if (!object.Equals(WebRequest.DefaultWebProxy.GetProxy(new Uri(url)), url))
                            {
                                var proxy = new WebProxy(WebRequest.DefaultWebProxy.GetProxy(new Uri(url)), false);
                                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                                _client.Proxy = proxy;
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerInternal.WriteLine($"ErrId:4851f3deb54e418c844289f1bc029e74\nDownload app - {app} failure", ex, 1);
                        }

                        // The local file takes the last segment of the URL; for example, a URL
                        // ending in /setup.msi gives setup.msi inside tempFolder.
                        string installerFileName = Path.GetFileName(url);
                        string fullPathToInstaller = Path.Combine(tempFolder, installerFileName);


                        // Ensure there is no other file
                        // This may happen if the installation closes unexpectedly (for example the user
                        // closes revit before installation is complete)
                        if (InputOutputUtils.FileExists(fullPathToInstaller))
                        {
                            InputOutputUtils.DeleteFile(fullPathToInstaller);
                            // A failed delete is only logged; the download still proceeds to the
                            // same path.
                            if (InputOutputUtils.FileExists(fullPathToInstaller))
                            {
                                LoggerInternal.WriteLine($"ErrId:626f8de6c1d44200b2429d6959004ab4\nCan not delete file\n{fullPathToInstaller}");
                            }
                        }

                        // Attached to each attempt's new client, so progress is also published
                        // during retries.
                        _client.DownloadProgressChanged += OnDownloadProgressChangedTask;
                        await _client.DownloadFileTaskAsync(new Uri(url), fullPathToInstaller);
                        // Read after the await; false when OnDownloadCompleted saw an error.
                        bool downloadSuccessful = _tcs.Task.Result;

                        // A missing or zero-length file counts as a failed try and leads to the
                        // next attempt.
                        if (downloadSuccessful && InputOutputUtils.FileExists(fullPathToInstaller) && new FileInfo(fullPathToInstaller).Length > 0)
                        {
                            app.AppInstallerLocation = fullPathToInstaller;
                            return app;
                        }
                        else
                        {
                            LoggerInternal.WriteLine($"ErrId:321eaa60c1154e28a0382f1b3a3a453e\nFile download  failed\nServer path:\n{url}\nLocal installer path:\n{fullPathToInstaller}");
                        }

                        // Reached only after an unsuccessful try; the loop then starts the next
                        // attempt, if any remain.
                        LoggerInternal.WriteLine($"ErrId:03cc6e6ffacc469d93999b181cd7d51b\nApp download attempt nr.:{attempt}");
                    }
                    catch (WebException ex)
                    {
                        LoggerInternal.WriteLine($"ErrId:03cc6e6ffacc469d93999b181cd7d51b\nDownload app web exception - {app} failure. Attempt nr.:{attempt}", ex, 1);
                        // A cancelled download is not tried again: the caller reports it.
                        if (ex.Status == WebExceptionStatus.RequestCanceled) throw;
                        // Short pause before retrying after a web error.
                        await Task.Delay(500);
                    }
                    catch (Exception ex)
                    {
                        LoggerInternal.WriteLine($"ErrId:03cc6e6ffacc469d93999b181cd7d51a\nDownload app - {app} failure. Attemtp nr.:{attempt}", ex, 1);
                        // Other exceptions are retried at once with no pause, except cancellation,
                        // which is passed to the caller.
                        if (ex is OperationCanceledException) throw;
                    }

                }
            }
            return app;
        }

        /// <summary>
        /// Downloads a product's icon into the shared icon folder and records its path in
        /// IconLocation. It runs only when the product has an icon URL and no icon yet, and it logs
        /// rather than throws on any error.
        /// </summary>
        async Task DownloadProductIcon(ProductModel product)
        {
            try
            {
                string url = product.IconUrl;
                if (!string.IsNullOrEmpty(url) && string.IsNullOrEmpty(product.IconLocation))
                {
                    // Download the icon
                    var rootFolder = AppInstallConstants.GetRootFolderForInstall(NorsaBex.MsiAppInstaller.Models.SettingsModel.InstallAppsInProgramData, Environment.SpecialFolderOption.None);
                    var toolsFolder = Path.Combine(rootFolder, AppInstallConstants.FolderDockTools, AppInstallConstants.CurrentRevitVersion);
                    var iconPackFolder = Path.Combine(toolsFolder, AppInstallConstants.PackIconFolder);
                    // Reuses the _client field, so a CancelDownloadEvent during an icon fetch
                    // cancels this download.
                    using (_client = new WebClient())
                    {
                        _client.Headers.Add("RevitVersion", Constants.DockConstant.CurrentRevitVersion);
                        _client.Headers.Add("DockVersion", Constants.DockConstant.DockVersion);

                        // OnDownloadCompleted is attached here too, so icon errors and cancels
                        // pass through the same handler as installer downloads.
                        _client.DownloadFileCompleted += OnDownloadCompleted;

                        try
                        {

                            if (!object.Equals(WebRequest.DefaultWebProxy.GetProxy(new Uri(url)), url))
                            {
                                var proxy = new WebProxy(WebRequest.DefaultWebProxy.GetProxy(new Uri(url)), false);
                                proxy.Credentials = CredentialCache.DefaultNetworkCredentials;
                                _client.Proxy = proxy;
                            }
                        }
                        catch { }

                        // The file is named after the product, so two products with the same name
                        // write the same icon file.
                        string iconFileName = product.Name + ".png";
                        string fullPathToIcon = Path.Combine(iconPackFolder, iconFileName);

                        // Ensure there is no other file
                        if (InputOutputUtils.FileExists(fullPathToIcon))
                        {
                            // The old icon is removed so that the download below fetches a fresh
                            // copy.
                            InputOutputUtils.DeleteFile(fullPathToIcon);
                        }

                        try
                        {
                            Directory.CreateDirectory(iconPackFolder);
                            // Downloads only when the folder exists and the old file is really
                            // gone.
                            if (Directory.Exists(iconPackFolder) && !System.IO.File.Exists(fullPathToIcon))
                            {
                                await _client.DownloadFileTaskAsync(new Uri(url), fullPathToIcon);

                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerInternal.WriteLine($"ErrId:62041c5815c34e8bac790583263b400b\nAppDownloader: Download failure", ex, 1);
                        }

                        if (InputOutputUtils.FileExists(fullPathToIcon))
                        {
                            // Set only when a file is present afterwards, so a failed icon leaves
                            // IconLocation empty and a later run tries again.
                            product.IconLocation = fullPathToIcon;
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine($"ErrId:e04cc4d9f45e408ba033540bf8fce07e\nAppDownloader: Product - {product}, Icon Download failure", ex, 1);
            }
        }

        /// <summary>
        /// TrySetResult keeps only the first result, so after an error the stored false stays and
        /// the final call has no effect. A cancelled download publishes a message and stores true.
        /// </summary>
        void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LoggerInternal.WriteLine($"ErrId:03cc6e6ffacc469d93999b181cd7d52b\nApp download completed with error", e.Error, 1);
                _tcs?.TrySetResult(false);
            }
            else if (e.Cancelled)
            {
                _eventAggregator.GetEvent<ErrorOccuredEvent>().Publish(new ErrorOccuredEventArgs()
                {
                    Message = MuiHelper.TranslateText("messageOperationCancelledByUser", "Operation cancelled by user")
                });
            }
            _tcs?.TrySetResult(true);

        }
        /// <summary>
        /// Task-based WebClient calls pass their TaskCompletionSource as the user state, and its
        /// AsyncState is the requested Uri; that Uri is used to find the app being downloaded.
        /// </summary>
        void OnDownloadProgressChangedTask(object sender, System.Net.DownloadProgressChangedEventArgs e)
        {
            try
            {
                TaskCompletionSource<object> taskCompletionSource = e.UserState as TaskCompletionSource<object>;
                string taksAbsoluteUri = (taskCompletionSource.Task.AsyncState as Uri).AbsoluteUri;

                if (taskCompletionSource != null && taskCompletionSource.Task != null && taskCompletionSource.Task.AsyncState != null &&
                this._appsForDownload.Count != 0 && !String.IsNullOrEmpty(taksAbsoluteUri))
                {
                    // An app is found only when its InstallerUrl equals the absolute URI string
                    // exactly; otherwise no progress event is published.
                    var app = _appsForDownload.Find(x => x.InstallerUrl == taksAbsoluteUri);
                    if (app != null)
                    {
                        _eventAggregator.GetEvent<DownloadProgressChangedEvent>().Publish(new NorsaBex.DrareVan.Events.DownloadProgressChangedEventArgs()
                        {
                            Value = e.ProgressPercentage,
                            ProductName = _downloadingProduct.Name,
                            AppName = app.Name
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while mapping progress is logged, so it never interrupts the
                // download.
                LoggerInternal.WriteLine($"ErrId:406ccbc3c26846ee9f61fb54e500181e\nUnexpected error occurred", ex, 1);
            }
        }

        /// <summary>
        /// Cancels the client held in _client; before any client exists it does nothing.
        /// </summary>
        void CancelDownload()
        {
            if (_client != null)
            {
                // Stops the current transfer; DownloadAppAsync passes the resulting cancellation
                // to its caller instead of retrying.
                _client.CancelAsync();

            }
        }
    }
}
