/*
 * Declares two tabs with the same setup. Both set the same TAG, caption key and CNC_Mark_Tab
 * images; they differ only in the settings type their RefreshTabImages takes. Each constructor
 * assigns BaseImagePath and BaseImageName before SetDefaultImages, because that call reads both
 * fields to form the paths.
 */
using System.ComponentModel;
using BrideTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// Its TAG, caption and images are identical to ElementIdNameConfigTab, so neither TAG nor
    /// caption tells the two apart.
    /// </summary>
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification", "Element Identification");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();

        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }

    }
}
