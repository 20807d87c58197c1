/*
 * Runs AppDownloader against a local TestServer. It checks which apps a download picks, where
 * installers and icons land under the tests' temp folders, the progress events raised, and how
 * cancelling or a 404 ends a download. Each installer's content is its own file name, so a
 * downloaded file can be matched to its app. Failures are seen only as ErrorOccuredEvent messages
 * and an empty result list.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using NorsaBex.DrareVan.Events;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Services.Installation;
using Prism.Events;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class DownloadTests
    {
        /// <summary>
        /// Calling Use runs TestFolders' static constructor before any test. That sends downloads,
        /// settings and icons into the temp root.
        /// </summary>
        public DownloadTests() => TestFolders.Use();

        // Serves the file name as the installer's content. File names must differ between tests:
        // the download folder is shared.
        static AppModel App(TestServer server, string file, AppStoreStatus status = AppStoreStatus.NotInstalled,
            bool selected = true, AppCommercialType type = AppCommercialType.FreeForEvaluation)
        {
            // The key starts with a slash because TestServer looks files up by the request's
            // absolute path.
            server.Files["/" + file] = Encoding.UTF8.GetBytes(file);
            return new AppModel
            {
                Guid = file, Name = file, InstallerUrl = server.Url + file, IsSelectedForInstall = selected,
                AppCommerceType = type, AppInstallStatus = status
            };
        }

        static string[] Names(List<AppModel> apps) => apps.Select(a => a.Name).ToArray();

        [Fact]
        public async Task DownloadSingleProduct_DownloadsInstallersAndIcon_ReportingProgress()
        {
            using var server = new TestServer();
            server.Files["/icon.png"] = new byte[] { 9, 8 };
            var product = new ProductModel { Name = "Suite", IconUrl = server.Url + "icon.png" };
            product.Features.Add(App(server, "one.msi"));
            product.Features.Add(App(server, "two.msi"));
            var events = new EventAggregator();
            var progress = new List<string>();
            events.GetEvent<DownloadProgressChangedEvent>().Subscribe(e => { lock (progress) progress.Add(e.ProductName + "/" + e.AppName); });

            List<AppModel> apps = await new AppDownloader(events).DownloadSingleProduct(product, false);

            Assert.Equal(new[] { "one.msi", "two.msi" }, Names(apps));
            Assert.All(apps, a => Assert.Equal(a.Name, File.ReadAllText(a.AppInstallerLocation)));
            // The icon path is built from the config root, the Revit version 2025 set by
            // TestFolders, and the product name with a .png extension.
            var icon = Path.Combine(TestFolders.Root, "config", "DockTools", "2025", "PackIcons", "Suite.png");
            Assert.Equal(icon, product.IconLocation);
            Assert.Equal(new byte[] { 9, 8 }, File.ReadAllBytes(icon));
            // Progress arrives on the thread pool, possibly after the download returns.
            Assert.True(SpinWait.SpinUntil(() => { lock (progress) return progress.Contains("Suite/one.msi") && progress.Contains("Suite/two.msi"); }, 5000));
        }

        [Fact]
        public async Task OnlySelectedApps_UpdateSelectsUpdates_AutoInstallSelectsAllNotUpToDateAndUnlicensed()
        {
            using var server = new TestServer();
            var product = new ProductModel { Name = "Selection" };
            product.Features.Add(App(server, "sel-off.msi", selected: false));
            product.Features.Add(App(server, "sel-update.msi", AppStoreStatus.UpdateAvailable, selected: false));
            product.Features.Add(App(server, "sel-paid.msi", type: AppCommercialType.Purchasable));
            product.Features.Add(App(server, "sel-done.msi", AppStoreStatus.UpToDate));
            var downloader = new AppDownloader(new EventAggregator());

            // With the last argument true, only apps with an update available are taken, even
            // unselected ones. Of the four apps, only sel-update qualifies, and sel-off is skipped
            // although it is not installed.
            Assert.Equal(new[] { "sel-update.msi" }, Names(await downloader.DownloadMultipleProducts(new List<ProductModel> { product }, false, true)));
            // With auto-install, every app that is not up to date is taken whatever its selection,
            // including the purchasable one, in feature order. Only sel-done is left out.
            Assert.Equal(new[] { "sel-off.msi", "sel-update.msi", "sel-paid.msi" }, Names(await downloader.DownloadSingleProduct(product, true)));
        }

        [Fact]
        public async Task CancelDuringDownload_EndsTheDownloadWithoutRetrying()
        {
            using var server = new TestServer { Slow = true };
            var product = new ProductModel { Name = "Cancelled" };
            product.Features.Add(App(server, "cancel.msi"));
            // 200000 bytes sent in 4096-byte pieces with 10 ms pauses come to about 49 pieces and
            // half a second. That leaves time for the cancel to arrive mid-transfer.
            server.Files["/cancel.msi"] = new byte[200000];
            var events = new EventAggregator();
            var errors = new List<string>();
            events.GetEvent<ErrorOccuredEvent>().Subscribe(e => errors.Add(e.Message));
            int cancels = 0;
            // Only the first progress event publishes the cancel. Progress events arrive on pool
            // threads, hence the Interlocked counter.
            events.GetEvent<DownloadProgressChangedEvent>().Subscribe(e => { if (Interlocked.Increment(ref cancels) == 1) events.GetEvent<CancelDownloadEvent>().Publish(); });

            Assert.Empty(await new AppDownloader(events).DownloadSingleProduct(product, false));
            // A retry would show as a second request on the server, so a count of 1 means
            // cancelling stopped the download outright.
            Assert.Equal(1, server.Requests);
            Assert.Contains("Operation cancelled by user", errors);
        }

        [Fact]
        public async Task InstallerAnswering404_EndsInErrorAndNoApps()
        {
            using var server = new TestServer();
            var product = new ProductModel { Name = "Missing" };
            product.Features.Add(App(server, "gone.msi"));
            // Clearing Files after App has registered gone.msi makes the server answer 404 to that
            // installer's URL.
            server.Files.Clear();
            var events = new EventAggregator();
            var errors = new List<string>();
            events.GetEvent<ErrorOccuredEvent>().Subscribe(e => errors.Add(e.Message));

            Assert.Empty(await new AppDownloader(events).DownloadSingleProduct(product, false));
            // Exactly one message is expected, so reporting the same failure twice would fail the
            // test.
            Assert.Equal(new[] { "Could not complete download." }, errors);
        }
    }
}
