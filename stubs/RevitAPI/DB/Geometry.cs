// Stand-in for the CAD host's API (Autodesk.Revit.DB geometry): points, curves and lines with
// their two end points. No geometry engine.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
        }
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        /// <summary>Index 0 is the start, 1 the end; any other index throws.</summary>
        public XYZ GetEndPoint(int index)
        {
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            return new Line(endpoint1, endpoint2);
        }
    }
}
