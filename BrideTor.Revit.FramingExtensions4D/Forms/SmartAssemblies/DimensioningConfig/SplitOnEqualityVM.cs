namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

using BrideTor.Wpf.Extensions.Base;

/// <summary>
/// Whether a chain of equal dimensions on the main element is split into single dimensions.
/// </summary>
public class SplitOnEqualityVM : NotifyPropertyChangedBase
{
    private bool _splitDimensionsOnEquality;

    public bool SplitDimensionsOnEquality { get => _splitDimensionsOnEquality; set => SetProperty(ref _splitDimensionsOnEquality, value); }
}
