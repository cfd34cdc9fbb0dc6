namespace Ac.Products.Marble.Pro.Classes.GlobalStates;

/// <summary>
/// The kind of host the framing tool in use works on.
/// </summary>
public enum ENUM_FRAME_HOST_TYPE
{
    WALL,
    FLOOR,
    ROOF
}
