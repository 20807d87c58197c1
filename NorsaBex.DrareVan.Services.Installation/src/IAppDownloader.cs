/*
 * Download contract for one or several products. Both methods return a task yielding app models,
 * and isUpdate defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using NorsaBex.DrareVan.Models;

namespace NorsaBex.DrareVan.Services.Installation
{
    public interface IAppDownloader
    {
        Task<List<AppModel>> DownloadSingleProduct(ProductModel product, bool isAutoInstall, bool? isUpdate = null);

        Task<List<AppModel>> DownloadMultipleProducts(List<ProductModel> products, bool isAutoInstall, bool? isUpdate = null);
    }
}
