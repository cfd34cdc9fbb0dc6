namespace BrideTor.Revit.FramingExtensions4D.Forms.RP;

using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;
using BrideTor.Wpf.Extensions.Base;

/// <summary>
/// An entry of a framing settings tab: the members of one role, shown under DisplayName.
/// </summary>
public interface IRuleParameterExtendedProvider
{
    string TAG { get; }
    string GroupName { get; }
    StudType StudsType { get; }
    string DisplayName { get; set; }
}

/// <summary>
/// The common part of the entries; DisplayName raises PropertyChanged, as the tree renames entries
/// while they are shown.
/// </summary>
public class RuleParameterExtendedProviderBase : NotifyPropertyChangedBase, IRuleParameterExtendedProvider
{
    private string _displayName;

    public string TAG { get; set; }

    /// <summary>
    /// The name of the entry's group, which the entry keeps when its member type has no caption.
    /// </summary>
    public string GroupName { get; set; }

    public StudType StudsType { get; set; }

    public string DisplayName { get => _displayName; set => SetProperty(ref _displayName, value); }
}

/// <summary>
/// One setting of an entry; ValueObject holds its value, which may itself be a list of entries.
/// </summary>
public class RuleParameterExtended
{
    public object ValueObject { get; set; }
}
