namespace BrideTor.Revit.FramingExtensions4D.Helpers;

using Autodesk.Revit.DB.Structure;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using Config = BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

public static class StudTypeUtilities
{
    /// <summary>
    /// The caption of a member type from the string table (key "enumStudType" + the type's name).
    /// Every configuration type, material and tab shares the same caption. A type with no caption
    /// gives "", so the caller keeps its own name.
    /// </summary>
    public static string GetEnumName(StudType st, Config.ConfigurationType ct, StructuralMaterialType mt, string tabTag)
    {
        var key = "enumStudType" + st;
        var caption = FramingLocalizationUtils.GetString(key, "");
        return caption == key ? "" : caption;
    }
}
