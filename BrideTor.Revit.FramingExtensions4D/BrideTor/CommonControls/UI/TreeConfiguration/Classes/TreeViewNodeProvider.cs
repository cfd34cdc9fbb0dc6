using BrideTor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrideTor.Wpf.Extensions.ObservableCollections;

namespace BrideTor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A node of a settings tree: its caption, icon, tag and the tabs it opens.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabs, string tag)
        {
            DisplayName = displayName;
            TabsProvider = tabs;
            TAG = tag;
        }

        public string DisplayName { get; set; }

        public string TAG { get; set; }

        public string ImageResourceName { get; set; }

        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
    }
}
