// Stand-in for the CAD host's API (Autodesk.Revit.DB.Structure).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood,
        Other
    }
}
