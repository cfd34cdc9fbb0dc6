using BrideTor.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using BrideTor.Wpf.Extensions.Base;

namespace BrideTor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A settings tab: its TAG, caption and two pictures, the inner one below the settings and the
    /// outer one beside them. Caption and pictures raise PropertyChanged, so a bound view follows
    /// each change. It declares no RefreshTabImages: tree windows find a subclass's own one by name.
    /// </summary>
    public class TreeViewTabProviderBase : NotifyPropertyChangedBase, ITreeViewTabProvider
    {
        private string _displayName;
        private string _tabInnerImage;
        private string _tabOutterImage;

        public string TAG { get; set; }

        public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }

        public string TabInnerImage { get => _tabInnerImage; set => SetProperty(ref _tabInnerImage, value); }

        public string TabOutterImage { get => _tabOutterImage; set => SetProperty(ref _tabOutterImage, value); }
    }
}
