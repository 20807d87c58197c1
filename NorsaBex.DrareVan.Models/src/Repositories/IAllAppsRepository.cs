/*
 * Read-only access to the store's product list; AllAppsRepository loads and caches it.
 */
using System.Collections.Generic;
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Repositories
{
    public interface IAllAppsRepository
    {
        List<ProductModel> AllProducts { get; }
    }
}
