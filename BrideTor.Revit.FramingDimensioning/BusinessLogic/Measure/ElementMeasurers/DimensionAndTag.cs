/*
 * Holds a Revit Dimension and an IndependentTag together as one pair whose members can be
 * replaced.
 */
using Autodesk.Revit.DB;

namespace BrideTor.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag
{
    /// <summary>
    /// Stores both references as given, with no null checks.
    /// </summary>
    public DimensionAndTag(Dimension dimension, IndependentTag tag)
    {
        Dimension = dimension;
        Tag = tag;
    }

    public Dimension Dimension { get; set; }
    public IndependentTag Tag { get; set; }
}
