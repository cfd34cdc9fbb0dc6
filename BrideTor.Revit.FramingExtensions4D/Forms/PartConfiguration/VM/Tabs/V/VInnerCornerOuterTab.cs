/*
 * Sets up a V connection tab with LConnectionTree_Tab4 images in
 * Tabs\V\Inner-Corner-Outer-Sheating. Unlike the L tabs it declares no RefreshTabImages; its
 * images change through SetDefaultImages and the base class mouse commands.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VInnerCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VInnerCornerOuterTab():base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionInnerOuterSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Inner-Corner-Outer-Sheating\";
            BaseImageName = "LConnectionTree_Tab4";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
    }
}
