/*
 * Base for bindable models; OnPropertyChanged raises PropertyChanged with the given name and does
 * nothing when there are no subscribers.
 */
using System.ComponentModel;

namespace NorsaBex.DrareVan.Models.BaseClasses
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
