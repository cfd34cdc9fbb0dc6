/*
 * Sets up a division profile tab paired with DivisionProfileInnerTabProvider through the shared
 * TAG DivisionProfileTab, but with the outer caption key and Sheathing_LayoutTree_Tab2 images.
 * SetDefaultImages runs last so that both paths use these values.
 */
using System.ComponentModel;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider() : base()
        {

            TAG = "DivisionProfileTab";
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
