/*
 * Sets up a division profile tab with TAG DivisionProfileTab, the globalCaptionInnerSheating
 * caption and Sheathing_LayoutTree_Tab1 images. With the steel tool on a non-wall host, the
 * default inner image resolves to
 * Resources\ImagesFloorMetal\Tabs\SheathingLayout\Sheathing_LayoutTree_Tab1_2D.png.
 */
using System.ComponentModel;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider() : base()
        {

            TAG = "DivisionProfileTab";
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
