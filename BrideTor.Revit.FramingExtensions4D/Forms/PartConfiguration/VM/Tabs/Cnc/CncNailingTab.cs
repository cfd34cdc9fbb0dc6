/*
 * Sets up the CNC nailing tab. The tab caption and the group box caption both come from the same
 * localization key. SetDefaultImages runs last because it builds both image paths from the
 * BaseImagePath and BaseImageName assigned just before it.
 */
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase    
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages(); 
        }
    }
}
