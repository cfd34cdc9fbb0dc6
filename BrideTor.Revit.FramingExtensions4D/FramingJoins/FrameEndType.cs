namespace BrideTor.Revit.FramingExtensions4D.FramingJoins;

/// <summary>
/// How the members at a frame end are joined.
/// </summary>
public enum FrameEndType
{
    _0Y2X
}
