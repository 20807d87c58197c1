/*
 * Network licence settings whose setters store the value and then raise PropertyChanged, so a
 * bound view refreshes on each assignment.
 */
using NorsaBex.DrareVan.Models.BaseClasses;

namespace NorsaBex.DrareVan.Activation.Models
{
    /// <summary>
    /// The network licence settings shown in NLMView.
    /// </summary>
    public class NlmSettings : ModelBase
    {
        private bool _useNetworkLicenses;
        /// <summary>
        /// The notification is raised even when the same value is assigned again, so every set
        /// reaches the view.
        /// </summary>
        public bool UseNetworkLicenses
        {
            get { return _useNetworkLicenses; }
            set
            {
                _useNetworkLicenses = value;
                OnPropertyChanged(nameof(UseNetworkLicenses));
            }
        }

        private string _distributorUrl;
        public string DistributorUrl
        {
            get { return _distributorUrl; }
            set
            {
                _distributorUrl = value;
                OnPropertyChanged(nameof(DistributorUrl));
            }
        }
    }
}
