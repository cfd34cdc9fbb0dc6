/*
 * Builds a nailing tab whose tab and group box captions come from the key and second-string pairs
 * the caller passes, so one class can carry different captions. It uses the CNC_Nailing_Tab1
 * images, the same base name as CncNailingTab and InteriorSheatingNailingTab. SetDefaultImages
 * must follow the two image field assignments.
 */
using System.ComponentModel;
using BrideTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(string displayNameMlCode, string displayNameDefault, string groupBoxNameMlCode, string groupBoxNameDefault )
        {
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
