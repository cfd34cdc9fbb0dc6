namespace BrideTor.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

/// <summary>
/// The tagging settings applied to the elements of a drawing view.
/// </summary>
public class TaggingConfiguration
{
}
