/*
 * Sets up a T connection tab whose caption comes from Localization.GetString with a key only, and
 * whose images are TConnectionTree_Tab1 from the Tabs\T folder. IsModification is a settable flag
 * that starts false. The TAG is shared with the L and V corner tabs.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class ConnectionTabProvider: MouseMoveChangeImageTabBase
    {
        public ConnectionTabProvider():base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString("globalCaptionTConnectionInnerSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\T\";
            BaseImageName = "TConnectionTree_Tab1";
            SetDefaultImages();
        }

        public bool IsModification { get; set; } = false;

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
