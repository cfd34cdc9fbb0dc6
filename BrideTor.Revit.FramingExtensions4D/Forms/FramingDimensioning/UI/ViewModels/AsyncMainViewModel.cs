namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels
{
    /// <summary>
    /// Data context of the collapsable main window.
    /// </summary>
    public class AsyncMainViewModel
    {
    }
}
