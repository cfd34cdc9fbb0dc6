namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

using System.ComponentModel;
using BrideTor.Wpf.Extensions.Base;

/// <summary>
/// What the assembly views show around the main element. The two choices exclude each other:
/// SettingsChangeed, hooked to this object's own PropertyChanged, turns the other one off.
/// </summary>
public class VisibilityMainElementVM : NotifyPropertyChangedBase
{
    private bool _hideOtherElements;
    private bool _showAdjacentElements = true;

    public bool HideOtherElements { get => _hideOtherElements; set => SetProperty(ref _hideOtherElements, value); }

    public bool ShowAdjacentElements { get => _showAdjacentElements; set => SetProperty(ref _showAdjacentElements, value); }

    public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
    {
        if (e?.PropertyName == nameof(HideOtherElements) && HideOtherElements)
            ShowAdjacentElements = false;
        else if (e?.PropertyName == nameof(ShowAdjacentElements) && ShowAdjacentElements)
            HideOtherElements = false;
    }
}
