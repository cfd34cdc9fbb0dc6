/*
 * A component carries a list of key/value parameters, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace Ac.Products
{
    public class Component
    {
        public IList<Parameter> Parameters { get; set; } = new List<Parameter>();
    }

    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
