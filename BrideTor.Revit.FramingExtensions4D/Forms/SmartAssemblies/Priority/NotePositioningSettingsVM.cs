/*
 * Holds the note-underline and dimension-corner choices as bindable flags; every setter goes
 * through SetProperty, so PropertyChanged fires only when a value really changes.
 */
namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

using BrideTor.Wpf.Extensions.Base;

/// <summary>
/// Note underlines and dimension corners; by default notes are underlined at the bottom.
/// </summary>
public class NotePositioningSettingsVM : NotifyPropertyChangedBase
{
    private bool _putNoteUnderlines = true;
    private bool _noteUnderlineTop;
    private bool _noteUnderlineBottom = true;
    private bool _noteUnderlineLeft;
    private bool _noteUnderlineRight;
    private bool _joinDimensionCorners;

    public bool PutNoteUnderlines { get => _putNoteUnderlines; set => SetProperty(ref _putNoteUnderlines, value); }

    /// <summary>
    /// The four side flags are independent. Nothing here keeps exactly one side set, or at least
    /// one, and they are not tied to PutNoteUnderlines.
    /// </summary>
    public bool NoteUnderlineTop { get => _noteUnderlineTop; set => SetProperty(ref _noteUnderlineTop, value); }

    public bool NoteUnderlineBottom { get => _noteUnderlineBottom; set => SetProperty(ref _noteUnderlineBottom, value); }

    public bool NoteUnderlineLeft { get => _noteUnderlineLeft; set => SetProperty(ref _noteUnderlineLeft, value); }

    public bool NoteUnderlineRight { get => _noteUnderlineRight; set => SetProperty(ref _noteUnderlineRight, value); }

    /// <summary>
    /// Off by default.
    /// </summary>
    public bool JoinDimensionCorners { get => _joinDimensionCorners; set => SetProperty(ref _joinDimensionCorners, value); }
}
