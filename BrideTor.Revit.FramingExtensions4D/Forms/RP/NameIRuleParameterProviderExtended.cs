namespace BrideTor.Revit.FramingExtensions4D.Forms.RP;

using BrideTor.Wpf.Extensions.Base;
using BrideTor.Wpf.Extensions.ObservableCollections;

/// <summary>
/// A tab of the framing settings tree, found by TAG: its caption, icon, visibility and entries.
/// Caption, icon and visibility raise PropertyChanged, so the tree follows a change of style.
/// </summary>
public class NameIRuleParameterProviderExtended : NotifyPropertyChangedBase
{
    private string _name;
    private string _imageResourceName;
    private bool _isVisible = true;

    public string TAG { get; set; }

    public string Name { get => _name; set => SetProperty(ref _name, value); }

    public string ImageResourceName { get => _imageResourceName; set => SetProperty(ref _imageResourceName, value); }

    public bool IsVisible { get => _isVisible; set => SetProperty(ref _isVisible, value); }

    public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
}
