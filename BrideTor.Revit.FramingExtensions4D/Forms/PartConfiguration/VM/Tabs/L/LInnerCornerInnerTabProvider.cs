/*
 * Sets up an L connection tab using LConnectionTree_Tab2 images from the
 * Inner-Corner-Inner-Sheating folder. VInnerCornerInnerTab uses the same base image name but a
 * folder under Tabs\V, so the two tabs load different files.
 */
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LInnerCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LInnerCornerInnerTabProvider() : base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionInnerInnerSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\L\Inner-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
