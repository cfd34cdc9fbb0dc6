namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;

/// <summary>
/// The host a frame is built in. The names are also folder names of the tree icons.
/// </summary>
public enum FrameHostType
{
    WallFrame,
    FloorFrame,
    RoofFrame
}
