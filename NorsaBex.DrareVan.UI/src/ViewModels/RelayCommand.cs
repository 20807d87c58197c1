using System;

namespace NorsaBex.DrareVan.UI.ViewModels
{
    /// <summary>
    /// A command that can always run and calls the action with the command parameter.
    /// </summary>
    public class RelayCommand : RelayCommand<object>
    {
        public RelayCommand(Action<object> execute) : base(execute)
        {
        }
    }
}
