using System.Windows;

namespace BrideTor.Common.UI.ViewInitialization
{
    /// <summary>
    /// Prepares a window after its components are created and before its data context is set.
    /// </summary>
    public interface IViewInitializer
    {
        void InitializeView(Window view);
    }
}
