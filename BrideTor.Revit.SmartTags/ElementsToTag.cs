/*
 * Holds one view, a list of elements and a tagging configuration together as plain settable
 * properties, with no logic of its own.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using BrideTor.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

internal class ElementsToTag
{
    public View View { get; set; }
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}
