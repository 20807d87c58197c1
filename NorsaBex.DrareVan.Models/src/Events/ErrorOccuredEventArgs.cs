/*
 * Carries only the text of the error to show.
 */
namespace NorsaBex.DrareVan.Events
{
    public class ErrorOccuredEventArgs
    {
        public string Message { get; set; }
    }
}
