/*
 * Carries only the product's name; the handler resolves it to a ProductModel.
 */
namespace NorsaBex.DrareVan.Events
{
    public class DownloadAndInstallSingleProductEventArgs
    {
        public string ProductName { get; set; }
    }
}
