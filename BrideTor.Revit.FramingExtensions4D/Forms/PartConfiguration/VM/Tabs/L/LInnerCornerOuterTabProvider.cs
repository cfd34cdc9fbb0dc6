/*
 * Sets up an L connection tab with LConnectionTree_Tab4 images from the
 * Inner-Corner-Outer-Sheating folder. IsModification is a settable flag that starts false. Its TAG
 * is the same as the other L, V and T connection tabs.
 */
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerOuterTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionInnerOuterSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Outer-Sheating\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
