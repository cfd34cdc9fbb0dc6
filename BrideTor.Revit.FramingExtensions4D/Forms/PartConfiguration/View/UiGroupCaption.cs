namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;

/// <summary>
/// An option of a settings tab as its view shows it. Hovering it shows its pictures: the suffixes
/// of the tab's plan (DisplayImage) and 3D (DisplayImageSecondary) picture names; empty keeps the
/// tab's default.
/// </summary>
public class UiGroupCaption
{
    public string DisplayImage { get; set; }

    public string DisplayImageSecondary { get; set; }
}
