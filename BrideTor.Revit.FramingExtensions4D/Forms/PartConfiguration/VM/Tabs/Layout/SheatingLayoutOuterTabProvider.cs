/*
 * Sets up a sheathing layout tab that shares TAG SheathingLayoutTab with the inner one and uses
 * Sheathing_LayoutTree_Tab2 images, the same base name as SplitSettingsTabProvider. On a wall host
 * without the steel tool, a caption whose DisplayImageSecondary is Y gives
 * Sheathing_LayoutTree_Tab2_3D_Y.png as the outer image.
 */
using System.ComponentModel;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class SheatingLayoutOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public SheatingLayoutOuterTabProvider() : base()
        {

            TAG = "SheathingLayoutTab";
            DisplayName = FramingLocalizationUtils.GetString($"globalCaptionOuterSheating", "");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheathingLayout\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }


        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
