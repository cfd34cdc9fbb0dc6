namespace BrideTor.Revit.FramingExtensions4D.Classes.Utils;

using Ac.Products.Marble.Pro.Classes.GlobalStates;
using Autodesk.Revit.DB.Structure;

/// <summary>
/// The framing tool in use: plain static state that the host command sets before it opens a
/// settings window, read again on every use.
/// </summary>
public static class GLOBAL_STATE
{
    public static ENUM_FRAME_HOST_TYPE FRAME_HOST_TYPE = ENUM_FRAME_HOST_TYPE.WALL;

    /// <summary>
    /// The material of the tool in use: Steel for the steel tool, Concrete for the concrete tool.
    /// </summary>
    public static StructuralMaterialType TOOL_MATERIAL = StructuralMaterialType.Wood;

    public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;

    public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

    public static bool IsRoof() => FRAME_HOST_TYPE == ENUM_FRAME_HOST_TYPE.ROOF;

    /// <summary>
    /// The host word that starts the framing caption, e.g. "Wall" in "Wall Framing".
    /// </summary>
    public static string GetFrameHostString() => FRAME_HOST_TYPE switch
    {
        ENUM_FRAME_HOST_TYPE.FLOOR => "Floor",
        ENUM_FRAME_HOST_TYPE.ROOF => "Roof",
        _ => "Wall"
    };
}

/// <summary>
/// Settings that hold for every framing window.
/// </summary>
public static class GLOBAL_SETTINGS
{
    /// <summary>
    /// Shows every tree node, whatever the style hides, and leaves the nodes' visibility alone.
    /// </summary>
    public static bool OPEN_ALL_TREE = false;
}
