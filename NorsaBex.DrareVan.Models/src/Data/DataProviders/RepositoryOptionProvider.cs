using System.Collections.Generic;
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Data.DataProviders
{
    public static class RepositoryOptionProvider
    {
        /// <summary>
        /// The cached product list of the store; null until loaded, or after a reset.
        /// </summary>
        public static List<ProductModel> AppsStore { get; set; }
    }
}
