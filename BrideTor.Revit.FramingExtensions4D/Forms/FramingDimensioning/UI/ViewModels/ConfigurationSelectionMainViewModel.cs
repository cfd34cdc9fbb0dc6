using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// View model of the configuration selection dialog; OK and Cancel close it with their result.
    /// </summary>
    public class ConfigurationSelectionMainViewModel : ViewModelBaseForDetails
    {
    }
}
