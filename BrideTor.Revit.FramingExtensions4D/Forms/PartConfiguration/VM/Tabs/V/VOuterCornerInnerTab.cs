/*
 * Sets up a V connection tab with LConnectionTree_Tab1 images in
 * Tabs\V\Outer-Corner-Inner-Sheating. On a non-wall host the base class rewrites the
 * Resources\Images prefix to ImagesFloorMetal or ImagesFloorWood, depending on the steel tool
 * state.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerInnerTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerInnerTab():base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionOuterInnerSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Inner-Sheating\";
            BaseImageName = "LConnectionTree_Tab1";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
    }
}
