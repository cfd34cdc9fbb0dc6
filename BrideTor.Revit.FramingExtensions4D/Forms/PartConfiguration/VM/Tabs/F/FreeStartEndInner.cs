/*
 * Sets up a start and end connection tab using EndConnectionTree_Tab1 images from the
 * Start-End-Connection-Inner folder. On a wall host without the steel tool, a mouse enter with a
 * caption whose DisplayImage is X switches the inner image to EndConnectionTree_Tab1_2D_X.png in
 * that folder.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner() : base()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString($"globalCaptionStartEndConnectionInnerSheathing");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Inner\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
