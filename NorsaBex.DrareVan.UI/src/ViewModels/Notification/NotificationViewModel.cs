/*
 * Base for the Dock's notices. It holds a message fixed at construction and a close command wired
 * to the virtual Close. Subclasses override Close and call the base so the notice still hides.
 */
using System.Windows.Input;
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.UI.ViewModels.Notification
{
    /// <summary>
    /// A notice with its text, shown until its close command hides it.
    /// </summary>
    public abstract class NotificationViewModel : ModelBase, INotificationViewModel
    {
        protected NotificationViewModel(string message)
        {
            Message = message;
            CloseCommand = new RelayCommand(Close);
        }

        public string Message { get; }

        public ICommand CloseCommand { get; }

        /// <summary>
        /// Every notice starts visible. The setter raises the change notification so that a bound
        /// view hides the notice once Close sets this to false.
        /// </summary>
        private bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            private set
            {
                _isVisible = value;
                OnPropertyChanged(nameof(IsVisible));
            }
        }

        protected virtual void Close(object obj)
        {
            IsVisible = false;
        }
    }
}
