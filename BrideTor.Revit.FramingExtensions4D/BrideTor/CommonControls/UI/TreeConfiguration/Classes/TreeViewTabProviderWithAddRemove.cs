/*
 * Extends the settings tab with add and remove commands, built on first use from the given
 * WeakAction and WeakFunc wrappers, plus an outer-picture visibility flag and a group box caption
 * that raise PropertyChanged. Each command's can-execute and its execute step use the same can-add
 * or can-remove check. Data and both commands are left out of XML serialization.
 */
using System.Windows.Input;
using System.Xml.Serialization;
using BrideTor.Wpf.Extensions.Base;
using BrideTor.Wpf.Extensions.EventsHandlers.WeakAction;

namespace BrideTor.CommonControls.UI.TreeConfiguration.Classes
{
    /// <summary>
    /// A tab that the user can add again or remove: its commands run the add or remove action with
    /// the tab itself, when the matching can-add or can-remove function (if given) allows it. Null
    /// actions do nothing.
    /// </summary>
    public class TreeViewTabProviderWithAddRemove : TreeViewTabProviderBase
    {
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _addTabAction;
        private readonly WeakAction<TreeViewTabProviderWithAddRemove> _removeTabAction;
        private readonly WeakFunc<bool> _canAddTab;
        private readonly WeakFunc<bool> _canRemoveTab;
        private ICommand _addTabCommand;
        private ICommand _removeTabCommand;
        /// <summary>
        /// Starts true, so the outer picture shows until a caller hides it.
        /// </summary>
        private bool _tabOutterImageVisible = true;
        private string _groupBoxDisplayName;

        /// <summary>
        /// With no can-functions given, both commands are always allowed.
        /// </summary>
        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction)
            : this(addTabAction, removeTabAction, null, null)
        {
        }

        public TreeViewTabProviderWithAddRemove(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab)
        {
            _addTabAction = addTabAction;
            _removeTabAction = removeTabAction;
            _canAddTab = canAddTab;
            _canRemoveTab = canRemoveTab;
        }

        public bool TabOutterImageVisible { get => _tabOutterImageVisible; set => SetProperty(ref _tabOutterImageVisible, value); }

        public string GroupBoxDisplayName { get => _groupBoxDisplayName; set => SetProperty(ref _groupBoxDisplayName, value); }

        /// <summary>
        /// The settings object that the tab's view edits.
        /// </summary>
        [XmlIgnore]
        public object Data { get; set; }

        /// <summary>
        /// Built on the first read and reused afterwards, so every binding shares one command
        /// instance.
        /// </summary>
        [XmlIgnore]
        public ICommand AddTabCommand => _addTabCommand ??= new RelayCommandWithRS(_ => AddTab(), _ => CanAddTab());

        [XmlIgnore]
        public ICommand RemoveTabCommand => _removeTabCommand ??= new RelayCommandWithRS(_ => RemoveTab(), _ => CanRemoveTab());

        /// <summary>
        /// A missing function counts as allowed; otherwise the wrapped function's result decides.
        /// </summary>
        private bool CanAddTab() => _canAddTab == null || _canAddTab.Execute();

        private bool CanRemoveTab() => _canRemoveTab == null || _canRemoveTab.Execute();

        private void AddTab()
        {
            // Checked again here because a command's Execute can be called without CanExecute
            // being asked first.
            if (CanAddTab())
                _addTabAction?.Execute(this);
        }

        /// <summary>
        /// Uses the same guard as AddTab; a null remove action makes the call do nothing.
        /// </summary>
        private void RemoveTab()
        {
            if (CanRemoveTab())
                _removeTabAction?.Execute(this);
        }
    }
}
