/*
 * Sets up a sheathing layout tab with TAG SheathingLayoutTab and Sheathing_LayoutTree_Tab1 images.
 * On a wall host without the steel tool, a caption whose DisplayImage is X gives
 * Sheathing_LayoutTree_Tab1_2D_X.png on mouse enter. Mouse leave restores the defaults set here.
 */
using System.ComponentModel;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutInnerTabProvider() : base()
        {

            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString($"globalCaptionInnerSheating", "");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
