/*
 * Sets up an L connection tab with LConnectionTree_Tab1 images from the
 * Outer-Corner-Inner-Sheating folder and the globalCaptionOuterInnerSheating caption key. A mouse
 * leave restores the plain LConnectionTree_Tab1_2D.png and _3D.png images that SetDefaultImages
 * sets here.
 */
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionOuterInnerSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Outer-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
