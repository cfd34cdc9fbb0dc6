namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

using System.Linq;
using System.Xml.Serialization;
using BrideTor.Wpf.Extensions.Base;
using BrideTor.Wpf.Extensions.ObservableCollections;

public enum MainElementView
{
    Front,
    Side,
    Back
}

/// <summary>
/// One view of the main element and whether it is dimensioned.
/// </summary>
public class MainElementViewPriorityVM : NotifyPropertyChangedBase
{
    private bool _isEnabled;

    public MainElementView View { get; set; }

    public bool IsEnabled { get => _isEnabled; set => SetProperty(ref _isEnabled, value); }
}

/// <summary>
/// The views of the main element in priority order; by default front and side are dimensioned.
/// </summary>
public class MainElementPrioritiesVM
{
    [XmlIgnore]
    public ObservableCollectionEx<MainElementViewPriorityVM> Priorities { get; } = new ObservableCollectionEx<MainElementViewPriorityVM>
    {
        new MainElementViewPriorityVM { View = MainElementView.Front, IsEnabled = true },
        new MainElementViewPriorityVM { View = MainElementView.Side, IsEnabled = true },
        new MainElementViewPriorityVM { View = MainElementView.Back }
    };

    /// <summary>
    /// Priorities as saved: reading a file replaces the defaults instead of adding to them.
    /// </summary>
    [XmlArray(nameof(Priorities))]
    public MainElementViewPriorityVM[] SavedPriorities
    {
        get => Priorities.ToArray();
        set
        {
            Priorities.Clear();
            foreach (var item in value)
                Priorities.Add(item);
        }
    }

    public bool Front() => IsEnabled(MainElementView.Front);

    public bool Side() => IsEnabled(MainElementView.Side);

    public bool Back() => IsEnabled(MainElementView.Back);

    private bool IsEnabled(MainElementView view) => Priorities.Any(x => x.View == view && x.IsEnabled);
}
