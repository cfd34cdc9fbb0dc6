/*
 * Sets up a start and end connection tab using the Start-End-Connection-Outer folder and
 * EndConnectionTree_Tab2 images. The caption key goes to Localization.GetString with no second
 * argument, unlike the tabs that use FramingLocalizationUtils.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter() : base()
        {
            TAG = "PartEndConnectionSettingsTab";
            DisplayName = Localization.GetString($"globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\EndConnection\Start-End-Connection-Outer\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
