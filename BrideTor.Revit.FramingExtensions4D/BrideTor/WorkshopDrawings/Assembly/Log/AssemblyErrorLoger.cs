namespace BrideTor.WorkshopDrawings.Assembly.Log;

using System.Collections.Generic;
using Autodesk.Revit.DB;
using BrideTor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

/// <summary>
/// Collects what goes wrong while assembly drawings are made, for the assembly error report.
/// </summary>
public static class AssemblyErrorLoger
{
    private static readonly List<ReportItem> _items = new List<ReportItem>();

    /// <summary>
    /// The items logged so far, oldest first.
    /// </summary>
    public static IReadOnlyList<ReportItem> Items
    {
        get
        {
            lock (_items)
                return _items.ToArray();
        }
    }

    public static void Log(ReportItemType type, Element element, string message)
    {
        lock (_items)
            _items.Add(new ReportItem(type, element, message));
    }
}
