/*
 * Checks three small helpers. LineComparer compares and hashes bound lines by their end points in
 * order. CutsPrecollectorEmpty returns its own Cuts list. RadiatorSymbolInfo has a fixed text
 * form.
 */
using Autodesk.Revit.DB;
using BrideTor.Geometry;
using BrideTor.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using BrideTor.GeometryAnalyzer.Models;
using BrideTor.Revit.Extentions.Calculate.Heating;
using System.Collections.Generic;
using Xunit;

namespace BrideTor.Tests
{
    public class GeometryTests
    {
        /// <summary>
        /// Builds a bound line lying in the z = 0 plane from two plane points.
        /// </summary>
        private static Line L(double x0, double y0, double x1, double y1) =>
            Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));

        [Fact]
        public void LineComparer_SameEndPointsAreEqualAndHashAlike_OthersAreNot()
        {
            var comparer = new LineComparer();

            // Two separate Line objects with the same end points count as equal, so equality does
            // not rely on reference identity.
            Assert.True(comparer.Equals(L(0, 0, 1, 2), L(0, 0, 1, 2)));
            Assert.Equal(comparer.GetHashCode(L(0, 0, 1, 2)), comparer.GetHashCode(L(0, 0, 1, 2)));
            Assert.False(comparer.Equals(L(0, 0, 1, 2), L(0, 0, 1, 3)));
            // Order matters, as the hash says.
            Assert.False(comparer.Equals(L(0, 0, 1, 2), L(1, 2, 0, 0)));
            // A null second line gives false rather than an exception.
            Assert.False(comparer.Equals(L(0, 0, 1, 2), null));
            // With the comparer, a set keeps one of two equal lines.
            Assert.Single(new HashSet<Line>(new[] { L(0, 0, 1, 2), L(0, 0, 1, 2) }, comparer));
        }

        [Fact]
        public void CutsPrecollectorEmpty_ReturnsItsCutsList()
        {
            var collector = new CutsPrecollectorEmpty();
            collector.Cuts.Add(new CutInfo());

            // Both arguments are ignored, even a null first one, and the very list holding the
            // added cut comes back.
            Assert.Same(collector.Cuts, collector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }

        [Fact]
        public void RadiatorSymbolInfo_ToStringGivesIdPowerAndLength()
        {
            // The first element added to a new document gets id 1, which the text shows as
            // symbolId=1.
            var symbol = new Document().Add(new FamilySymbol());

            Assert.Equal("symbolId=1;Power=1500;Length=800", new RadiatorSymbolInfo(symbol, 1500, 800).ToString());
        }
    }
}
