namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel;

/// <summary>
/// A member type of the open model: family, type, UID and section size.
/// </summary>
public class CommonTypeInfoBase
{
    public string TypeName { get; set; }
    public string TypeFamilyName { get; set; }
    public string TypeUID { get; set; }
    public double Width { get; set; }
    public double Depth { get; set; }
}
