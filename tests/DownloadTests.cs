using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Services.Installation;
using Prism.Events;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class DownloadTests
    {
        public DownloadTests() => TestFolders.Use();

        static AppModel App(TestServer server, string file, byte[] body)
        {
            server.Files["/" + file] = body;
            return new AppModel
            {
                Guid = file, Name = file, InstallerUrl = server.Url + file, IsSelectedForInstall = true,
                AppCommerceType = AppCommercialType.FreeForEvaluation, AppInstallStatus = AppStoreStatus.NotInstalled
            };
        }

        [Fact]
        public async Task DownloadSingleProduct_DownloadsTheSelectedAppsInstallers()
        {
            using var server = new TestServer();
            var product = new ProductModel { Name = "Suite" };
            product.Features.Add(App(server, "one.msi", new byte[] { 1, 2, 3 }));
            product.Features.Add(App(server, "two.msi", new byte[] { 4, 5 }));

            List<AppModel> apps = await new AppDownloader(new EventAggregator()).DownloadSingleProduct(product, false);

            Assert.Equal(new[] { "one.msi", "two.msi" }, apps.Select(a => a.Name));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(apps[0].AppInstallerLocation));
            Assert.Equal(new byte[] { 4, 5 }, File.ReadAllBytes(apps[1].AppInstallerLocation));
        }
    }
}
