namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using BrideTor.Wpf.Extensions.Base;

/// <summary>
/// One kind of dimensioned item; IsSelected marks the row the settings view shows.
/// </summary>
public class DimensionPriorityItemVM : NotifyPropertyChangedBase
{
    private bool _isSelected;

    public DimensionableItemType Item { get; set; }

    public bool IsSelected { get => _isSelected; set => SetProperty(ref _isSelected, value); }
}

/// <summary>
/// The order in which item kinds are dimensioned (by default the order of DimensionableItemType,
/// None left out) and where the notes go.
/// </summary>
public class DimensionPrioritiesVM
{
    [XmlIgnore]
    public List<DimensionPriorityItemVM> Priority { get; } = Enum.GetValues(typeof(DimensionableItemType)).Cast<DimensionableItemType>()
        .Where(x => x != DimensionableItemType.None)
        .Select(x => new DimensionPriorityItemVM { Item = x })
        .ToList();

    /// <summary>
    /// Priority as saved: reading a file replaces the defaults instead of adding to them.
    /// </summary>
    [XmlArray(nameof(Priority))]
    public DimensionPriorityItemVM[] SavedPriority
    {
        get => Priority.ToArray();
        set
        {
            Priority.Clear();
            Priority.AddRange(value);
        }
    }

    public NotePositioningSettingsVM NotePositioningSettings { get; set; } = new NotePositioningSettingsVM();
}
