namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

using System.Xml.Serialization;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;
using BrideTor.Wpf.Extensions.Base;
using Prism.Events;

/// <summary>
/// The Smart Assemblies dimensioning settings, saved as XML. A new object holds the defaults. The
/// settings of this object raise its PropertyChanged; each held object raises its own.
/// </summary>
public class SmartAssembliesSettingsVM : NotifyPropertyChangedBase
{
    private DimensionPositioningRules _positioningRule = DimensionPositioningRules.TogetherWithLogicalPositioning;
    private bool _joinNonStandartCuts;
    private bool _joinStandartCuts;
    private bool _joinStandartAndNonStandartCuts;
    private bool _joinOpeningsInOneLine;
    private double _cutIsOpeningIfBiggerThen = 4;

    /// <summary>
    /// Given by the window model that shows these settings; may be null. Not saved.
    /// </summary>
    [XmlIgnore]
    public IEventAggregator _eventAggregator;

    public DimensionPositioningRules PositioningRule { get => _positioningRule; set => SetProperty(ref _positioningRule, value); }

    public bool JoinNonStandartCuts { get => _joinNonStandartCuts; set => SetProperty(ref _joinNonStandartCuts, value); }

    public bool JoinStandartCuts { get => _joinStandartCuts; set => SetProperty(ref _joinStandartCuts, value); }

    public bool JoinStandartAndNonStandartCuts { get => _joinStandartAndNonStandartCuts; set => SetProperty(ref _joinStandartAndNonStandartCuts, value); }

    public bool JoinOpeningsInOneLine { get => _joinOpeningsInOneLine; set => SetProperty(ref _joinOpeningsInOneLine, value); }

    /// <summary>
    /// A cut larger than this is dimensioned as an opening.
    /// </summary>
    public double CutIsOpeningIfBiggerThen { get => _cutIsOpeningIfBiggerThen; set => SetProperty(ref _cutIsOpeningIfBiggerThen, value); }

    public MainElementPrioritiesVM MainElementPriorities { get; set; } = new MainElementPrioritiesVM();

    public VisibilityMainElementVM VisibilityMainElement { get; set; } = new VisibilityMainElementVM();

    public SplitOnEqualityVM MainElementSplitOnEquality { get; set; } = new SplitOnEqualityVM();

    public DimensionPrioritiesVM DimesnionPrioritys { get; set; } = new DimensionPrioritiesVM();
}
