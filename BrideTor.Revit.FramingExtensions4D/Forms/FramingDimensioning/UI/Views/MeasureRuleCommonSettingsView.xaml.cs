/*
 * Loads the common measure rule settings panel and enables drag and drop on OrderedMeasureDetails.
 */
using System.Windows.Controls;
using GongSolutions.Wpf.DragDrop;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class MeasureRuleCommonSettingsView : UserControl
    {
        public MeasureRuleCommonSettingsView()
        {
            InitializeComponent();
            // These are set after InitializeComponent, which creates OrderedMeasureDetails. Making
            // it both source and target lets items be dragged within it.
            DragDrop.SetIsDragSource(OrderedMeasureDetails, true);
            DragDrop.SetIsDropTarget(OrderedMeasureDetails, true);
        }
    }
}
