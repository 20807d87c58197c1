/*
 * Holds only the text of the message to show.
 */
namespace NorsaBex.DrareVan.Events
{
    public class ShowMessageEventArgs
    {
        public string Message { get; set; }
    }
}
