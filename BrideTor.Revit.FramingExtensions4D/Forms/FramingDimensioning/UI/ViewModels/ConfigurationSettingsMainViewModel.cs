using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Edits the settings it is given; they are saved to the per-user tools folder only when the
    /// dialog closes with save.
    /// </summary>
    public class ConfigurationSettingsMainViewModel : ViewModelBaseForDetails
    {
        public ConfigurationSettingsMainViewModel(SmartAssembliesSettingsVM settings)
        {
            Settings = settings;
        }

        public SmartAssembliesSettingsVM Settings { get; }

        public override void CloseView(bool shouldSave)
        {
            if (shouldSave)
                DimensionConfigurationMainViewModel.SaveSettings(Settings);
            base.CloseView(shouldSave);
        }
    }
}
