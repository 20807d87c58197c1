using NorsaBex.DrareVan.Mui;
using Prism.Events;

namespace NorsaBex.DrareVan.UI.ViewModels.Notification
{
    /// <summary>
    /// The notice that the store holds a newer version of the Dock.
    /// </summary>
    public class UpdateNotificationViewModel : NotificationViewModel
    {
        public UpdateNotificationViewModel(IEventAggregator eventAggregator)
            : base(MuiHelper.TranslateText("messageDockUpdateAvailable", "A new version of the Dock is available."))
        {
        }
    }
}
