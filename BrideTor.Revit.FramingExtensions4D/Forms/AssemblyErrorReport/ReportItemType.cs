namespace BrideTor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;

using Autodesk.Revit.DB;

public enum ReportItemType
{
    Warning
}

/// <summary>
/// One line of the assembly error report: its kind, the element it is about and the message.
/// </summary>
public class ReportItem
{
    public ReportItem(ReportItemType type, Element element, string message)
    {
        Type = type;
        Element = element;
        Message = message;
    }

    public ReportItemType Type { get; }
    public Element Element { get; }
    public string Message { get; }
}
