using System.Windows.Input;

namespace NorsaBex.DrareVan.UI.ViewModels.Notification
{
    /// <summary>
    /// A notice shown with its text and a close button; closing hides it.
    /// </summary>
    public interface INotificationViewModel
    {
        string Message { get; }

        ICommand CloseCommand { get; }

        bool IsVisible { get; }
    }
}
