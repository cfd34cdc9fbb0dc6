/*
 * Sets up a V connection tab with LConnectionTree_Tab2 images taken from
 * Tabs\V\Inner-Corner-Inner-Sheating. They are separate files from the L tab with the same base
 * name. IsModification is a settable flag that starts false.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerInnerTab():base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionInnerInnerSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab2";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
    }
}
