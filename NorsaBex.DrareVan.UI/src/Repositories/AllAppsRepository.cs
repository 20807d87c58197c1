using System;
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;
using NorsaBex.DrareVan.Data.DataProviders;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Services.Logger;
using NorsaBex.DrareVan.Themes;

namespace NorsaBex.DrareVan.Repositories
{
    /// <summary>
    /// The store's products, cached in RepositoryOptionProvider.AppsStore and loaded from the
    /// vendor's store address when the cache is empty.
    /// </summary>
    public class AllAppsRepository : IAllAppsRepository
    {
        public List<ProductModel> AllProducts
        {
            get
            {
                if (RepositoryOptionProvider.AppsStore == null)
                {
                    RepositoryOptionProvider.AppsStore = LoadProducts();
                }

                return RepositoryOptionProvider.AppsStore;
            }
        }

        /// <summary>
        /// A store that can't be read gives an empty list, which stays cached until the next reset.
        /// </summary>
        private static List<ProductModel> LoadProducts()
        {
            try
            {
                using (var client = new WebClient())
                {
                    var json = client.DownloadString(AppStoreSourceConstants.GetAppStoreSourceUrl());
                    var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
                    options.Converters.Add(new JsonStringEnumConverter());
                    return JsonSerializer.Deserialize<List<ProductModel>>(json, options);
                }
            }
            catch (Exception ex)
            {
                LoggerInternal.WriteLine("ErrId:383a63264b4c4c1cb0f4d1e0d7e258a1\nUnexpected error occurred", ex, 1);
                return new List<ProductModel>();
            }
        }
    }
}
