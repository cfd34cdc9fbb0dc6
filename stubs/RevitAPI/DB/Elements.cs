// Stand-in for the CAD host's API (Autodesk.Revit.DB elements): elements with ids in a plain
// in-memory document, family types, dimensions, tags and views. No rendering.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(long value)
        {
            Value = value;
        }

        public long Value { get; }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        /// <summary>Adds the element to this document and gives it the next free id.</summary>
        public T Add<T>(T element) where T : Element
        {
            _elements.Add(element);
            element.Document = this;
            element.Id = new ElementId(_elements.Count);
            return element;
        }

        public IEnumerable<Element> Elements => _elements;
    }

    public class Element
    {
        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; } = "";
    }

    public class FamilySymbol : Element
    {
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }

    public class View : Element
    {
        private const string ForbiddenCharacters = "\\:{}[]|;<>?`~";
        private string _name = "";

        /// <summary>
        /// Unique within the document: a name that another view holds, or one with a character the
        /// host forbids, is refused with an ArgumentException.
        /// </summary>
        public override string Name
        {
            get => _name;
            set
            {
                if (string.IsNullOrEmpty(value) || value.IndexOfAny(ForbiddenCharacters.ToCharArray()) >= 0)
                    throw new ArgumentException("The name contains characters that are not allowed.", nameof(value));
                if (Document != null && Document.Elements.OfType<View>().Any(v => v != this && v.Name == value))
                    throw new ArgumentException("The name is already in use by another view.", nameof(value));
                _name = value;
            }
        }
    }
}
