/*
 * Sets up the position marking tab; its TAG is the class name without the Provider suffix. On a
 * non-wall host the base class rewrites the CNC folder path. For example, it becomes
 * Resources\ImagesFloorWood\Tabs\CNC\ when no steel tool is active.
 */
using System.ComponentModel;
using BrideTor.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider: MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking", "Position Marking");
            BaseImagePath = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tabs\CNC\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
