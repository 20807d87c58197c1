/*
 * Checks the ProductModel extension methods against a suite that holds its own apps and one child
 * product. One app, s, is shared by both.
 */
using System.Linq;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Models.ExtensionMethods;
using Xunit;

namespace NorsaBex.DrareVan.Tests
{
    public class ModelTests
    {
        [Fact]
        public void SuiteRules_CoverTheAppsOfTheSuiteAndOfItsProducts()
        {
            var shared = new AppModel { Guid = "s", AppInstallStatus = AppStoreStatus.UpToDate };
            var nested = new AppModel { Guid = "n", AppInstallStatus = AppStoreStatus.NotInstalled };
            var child = new ProductModel { Features = { shared, nested } };
            var suite = new ProductModel { ProductCommerceType = AppCommercialType.Purchasable, Products = { child } };
            suite.Features.Add(new AppModel { Guid = "t", AppInstallStatus = AppStoreStatus.UpdateAvailable });
            suite.Features.Add(shared);

            // Apps come in suite order and then child order, and the shared s is listed once: t,
            // s, then n from the child.
            Assert.Equal(new[] { "t", "s", "n" }, suite.GetSingleApps(false).Select(a => a.Guid));
            Assert.Equal(new[] { "t", "s" }, suite.GetSingleApps(true).Select(a => a.Guid));
            // t stays UpdateAvailable when this check later passes. So it is n, not installed and
            // reached only through the child, that keeps the suite from counting as installed.
            Assert.False(suite.IsInstalled());
            Assert.False(suite.IsAnyActivated());
            Assert.False(suite.IsFree());
            // A product with no apps at all is not installed.
            Assert.False(new ProductModel().IsInstalled());
            Assert.True(new ProductModel { ActivationStatus = AppActivationStatus.Activated }.IsAnyActivated());

            // Changing only n's status and activation and the suite's commerce type flips all
            // three checks. One activated app inside the child is enough for IsAnyActivated.
            nested.AppInstallStatus = AppStoreStatus.UpToDate;
            nested.ActivationStatus = AppActivationStatus.Activated;
            suite.ProductCommerceType = AppCommercialType.Free;
            Assert.True(suite.IsInstalled());
            Assert.True(suite.IsAnyActivated());
            Assert.True(suite.IsFree());
        }
    }
}
