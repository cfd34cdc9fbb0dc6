/*
 * Backs the global geometry measure settings panel and only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class GlobalGeometryMeasureSettingsView : UserControl
    {
        public GlobalGeometryMeasureSettingsView()
        {
            InitializeComponent();
        }
    }
}
