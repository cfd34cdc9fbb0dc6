namespace BrideTor.ElementUtils;

using System.Linq;
using Autodesk.Revit.DB;

public static class ViewNameExtensions
{
    /// <summary>
    /// Renames the view. A name that another view of the document holds leaves the name as it is;
    /// a name the host refuses for its characters throws ArgumentException.
    /// </summary>
    public static void SetViewName(this View view, string name)
    {
        if (view.Document != null && view.Document.Elements.OfType<View>().Any(x => x != view && x.Name == name))
            return;
        view.Name = name;
    }

    public static string GetViewName(this View view) => view.Name;
}
