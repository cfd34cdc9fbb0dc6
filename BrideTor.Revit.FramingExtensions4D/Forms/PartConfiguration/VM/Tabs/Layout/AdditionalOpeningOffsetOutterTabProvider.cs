/*
 * Sets up an additional opening offset tab that differs from the inner one only in its caption key
 * and its Sheathing_LayoutTree_Tab2 images. On a non-wall host without the steel tool, the folder
 * becomes Resources\ImagesFloorWood\Tabs\SheathingLayout\.
 */
using System.ComponentModel;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class AdditionalOpeningOffsetOutterTabProvider : MouseMoveChangeImageTabBase
    {
        public AdditionalOpeningOffsetOutterTabProvider() : base()
        {
            TAG = "AdditionalOpeningOffsetTab";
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
