using Autodesk.Revit.DB;

namespace BrideTor.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Equal when both end points read the same text in the same order, so the result agrees
        /// with LineComparer.GetHashCode; a reversed line is a different line.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (ReferenceEquals(x, y))
                return true;
            if (x == null || y == null)
                return false;

            return CurveUtils.GetEndPoint(x, 0).ToString() == CurveUtils.GetEndPoint(y, 0).ToString()
                && CurveUtils.GetEndPoint(x, 1).ToString() == CurveUtils.GetEndPoint(y, 1).ToString();
        }
    }
}
