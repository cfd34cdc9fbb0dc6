namespace BrideTor.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// A tab that a settings tree node shows; the tree holds its tabs by this type.
    /// </summary>
    public interface ITreeViewTabProvider
    {
    }
}
