/*
 * Sets up a free end tab using EndConnectionTree_Tab4 images from the Free-End-Outer folder. It
 * shares its TAG with FreeStartEndInner and FreeStartEndOuter, so the three differ only in caption
 * key and images.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeEndEndTabProvider : MouseMoveChangeImageTabBase
    {
        public FreeEndEndTabProvider() : base()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString($"globalCaptionFreeEndEndConnectionSheathing");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Free-End-Outer\";
            BaseImageName = "EndConnectionTree_Tab4";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
