using System.ComponentModel;
using BrideTor.Wpf.Extensions.ObservableCollections;

namespace BrideTor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// Model of a settings tree window: the nodes it shows. A subclass keeps the settings object
    /// they edit.
    /// </summary>
    public class TreeWindowVM
    {
        public TreeWindowVM(INotifyPropertyChanged settings)
        {
        }

        public ObservableCollectionEx<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollectionEx<TreeViewNodeProvider>();
    }
}
