namespace BrideTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;

/// <summary>
/// An element of the host document or of a linked one, as gathered for tagging.
/// </summary>
public class ElementOrLinkedElement
{
}
