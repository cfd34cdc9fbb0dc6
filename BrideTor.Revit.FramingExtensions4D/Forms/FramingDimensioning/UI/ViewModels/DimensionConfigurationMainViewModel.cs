using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using BrideTor.Utilities.AppDomainUtils;
using Prism.Events;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Edits the dimensioning settings kept in the per-user tools folder through the settings tree.
    /// </summary>
    public class DimensionConfigurationMainViewModel : ViewModelBaseForDetails
    {
        public const string SettingsFileName = "SmartAssembliesSettings.xml";

        private readonly IEventAggregator _eventAggregator;

        public DimensionConfigurationMainViewModel(IEventAggregator eventAggregator = null)
        {
            _eventAggregator = eventAggregator;
        }

        public SmartAssembliesSettingsVM Settings { get; private set; }

        public SmartAssembliesTreeWindowVM TreeWindow { get; private set; }

        /// <summary>
        /// Reads the saved settings, or the defaults when none were saved yet, and builds the tree
        /// over them.
        /// </summary>
        public void Load()
        {
            Settings = ApplicationData.DeserializeXml(typeof(SmartAssembliesSettingsVM), SettingsFileName) as SmartAssembliesSettingsVM
                       ?? new SmartAssembliesSettingsVM();
            TreeWindow = new SmartAssembliesTreeWindowVM(Settings, _eventAggregator);
            RaisePropertyChanged(nameof(Settings));
            RaisePropertyChanged(nameof(TreeWindow));
        }

        /// <summary>
        /// Writes the settings back only when asked to save, then tells the view to close.
        /// </summary>
        public override void CloseView(bool shouldSave)
        {
            if (shouldSave)
                SaveSettings(Settings);
            base.CloseView(shouldSave);
        }

        internal static void SaveSettings(SmartAssembliesSettingsVM settings)
        {
            ApplicationData.SerializeXml(settings, SettingsFileName);
        }
    }
}
