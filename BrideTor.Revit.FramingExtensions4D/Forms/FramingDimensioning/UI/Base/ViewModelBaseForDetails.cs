using System;
using System.Windows.Input;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// Base of the dialog view models: the view listens to Close and ends the dialog with the
    /// result given.
    /// </summary>
    public class ViewModelBaseForDetails : NotifyPropertyChangedBase
    {
        private ICommand _okCommand;
        private ICommand _cancelCommand;

        public event Action<bool> Close;

        /// <summary>
        /// The dialog's OK and Cancel buttons; created on the first binding read.
        /// </summary>
        public ICommand OkCommand => _okCommand ??= new RelayCommandWithRS(_ => CloseView(shouldSave: true));

        public ICommand CancelCommand => _cancelCommand ??= new RelayCommandWithRS(_ => CloseView(shouldSave: false));

        public virtual void CloseView(bool shouldSave)
        {
            Close?.Invoke(shouldSave);
        }
    }
}
