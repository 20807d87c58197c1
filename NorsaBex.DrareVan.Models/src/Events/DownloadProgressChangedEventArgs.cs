/*
 * Progress payload: Value as an integer, plus the product and app names.
 */
namespace NorsaBex.DrareVan.Events
{
    public class DownloadProgressChangedEventArgs
    {
        public int Value { get; set; }
        public string ProductName { get; set; }
        public string AppName { get; set; }
    }
}
