/*
 * Lets hash-based collections match Revit lines by LineUtils.AreLinesEqual, hashing each line from
 * the text of its two end points.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BrideTor.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                XYZ p0 = CurveUtils.GetEndPoint(obj, 0);
                XYZ p1 = CurveUtils.GetEndPoint(obj, 1);
                return (p0.ToString() + p1.ToString()).GetHashCode();
            }
            catch
            {
            }

            // If reading an end point throws, the line's own hash code is used instead.
            return obj.GetHashCode();
        }
    }
}
