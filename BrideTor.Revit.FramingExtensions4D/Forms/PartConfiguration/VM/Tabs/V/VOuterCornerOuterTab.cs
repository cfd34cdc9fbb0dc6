/*
 * Sets up a V connection tab with LConnectionTree_Tab3 images in
 * Tabs\V\Outer-Corner-Outer-Sheating and the globalCaptionOuterOutterSheating caption key. Its TAG
 * is the same as every other L, V and T connection tab here.
 */
using System.ComponentModel;
using Ac.Mui;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V
{
    public class VOuterCornerOuterTab : MouseMoveChangeImageTabBase
    {
        public VOuterCornerOuterTab():base()
        {
            TAG = "PartConnectionSettingsWithSecondaryTab";
            DisplayName = Localization.GetString($"globalCaptionOuterOutterSheating");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\V\Outer-Corner-Outer-Sheating\";
            BaseImageName = "LConnectionTree_Tab3";
            SetDefaultImages();
        }
        public bool IsModification { get; set; } = false;
    }
}
