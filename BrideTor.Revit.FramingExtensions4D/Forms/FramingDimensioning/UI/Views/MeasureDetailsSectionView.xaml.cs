/*
 * Backs the measure details section panel; its content comes from XAML.
 */
using System.Windows.Controls;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureDetailsSectionView : UserControl
    {
        public MeasureDetailsSectionView()
        {
            InitializeComponent();
        }
    }
}
