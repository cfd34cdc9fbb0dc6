/*
 * Sets up the membrane nailing tab with one localized caption and the MembraneNailing_Tab images.
 * On a wall host with no steel tool, SetDefaultImages yields MembraneNailing_Tab_2D.png and
 * MembraneNailing_Tab_3D.png in the CNC tab folder.
 */
using System.ComponentModel;
using BrideTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class MembraneNailingConfigTab: MouseMoveChangeImageTabBase
    {
        public MembraneNailingConfigTab()
        {
            TAG= "MembraneNailingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionMembraneNailing", "Membrane Nailing");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "MembraneNailing_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
