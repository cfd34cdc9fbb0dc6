/*
 * Sets up the sheathing dimensions tab, which uses SheathingDimensionsTree_Tab1 both as its TAG
 * and as the image base name in the SheatingDimensions folder. On a wall host without the steel
 * tool, its default images resolve to SheathingDimensionsTree_Tab1_2D.png and _3D.png in that
 * folder.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class SheatingDimensionsTabProvider: MouseMoveChangeImageTabBase
    {
        public SheatingDimensionsTabProvider():base()
        {
            TAG = "SheathingDimensionsTree_Tab1";
            DisplayName = Localization.GetString("globalCaptionSheatingDimensions");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\SheatingDimensions\";
            BaseImageName = "SheathingDimensionsTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }

    }
}
