/*
 * A notice that shows the translated welcome text, or the English text when no translation is
 * found. Its close does more than hide it: after the base class hides the notice, it loads the
 * Dock loading settings, changes one flag and saves them.
 */
using NorsaBex.DrareVan.Data.Interfaces;
using NorsaBex.DrareVan.Models;
using NorsaBex.DrareVan.Mui;
using Prism.Events;

namespace NorsaBex.DrareVan.UI.ViewModels.Notification
{
    /// <summary>
    /// The first-run notice. Closing it records in the settings that the Dock has been opened.
    /// </summary>
    public class GeneralNotificationViewModel : NotificationViewModel
    {
        private IRepository<DockLoadingSettings> _settingsRepository;

        public GeneralNotificationViewModel(IEventAggregator eventAggregator, IRepository<DockLoadingSettings> settingsRepository)
            : base(MuiHelper.TranslateText("messageWelcomeToDock", "Welcome to the Dock! Browse, install and activate your Revit tools here."))
        {
            _settingsRepository = settingsRepository;
        }

        protected override void Close(object obj)
        {
            base.Close(obj);

            // The settings are loaded fresh at close time, so the whole settings object that is
            // saved carries the other flags as they were stored; the store tests check that
            // SmartSelectFreeOpenFirstTime stays true.
            var settings = _settingsRepository.Load();
            settings.DockOpenFirstTime = false;
            _settingsRepository.Save(settings);
        }
    }
}
