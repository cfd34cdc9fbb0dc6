/*
 * Holds a Revit Element together with a KeyValue in public, reassignable fields.
 */
using Autodesk.Revit.DB;

using BrideTor.ElementExtentions.StorageClasses;

namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util;

public class ElementAndKeyValue
{
    public Element Element;

    public KeyValue KeyValue;

    /// <summary>
    /// Stores both arguments as given; nulls are accepted.
    /// </summary>
    public ElementAndKeyValue(Element element, KeyValue keyValue)
    {
        this.Element = element;
        this.KeyValue = keyValue;
    }
}
