namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;

using BrideTor.Revit.FramingExtensions4D.Forms.RP;
using BrideTor.Wpf.Extensions.ObservableCollections;

/// <summary>
/// An opening entry shown on two tabs; a setting whose value is a list of entries holds the
/// entries of the second tab.
/// </summary>
public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProviderBase
{
    public ObservableCollectionEx<RuleParameterExtended> RuleParameters { get; } = new ObservableCollectionEx<RuleParameterExtended>();
}
