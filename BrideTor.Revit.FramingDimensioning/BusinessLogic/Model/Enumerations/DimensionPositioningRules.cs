/*
 * Two ways to place dimensions; the settings default to TogetherWithLogicalPositioning.
 */
namespace BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;

public enum DimensionPositioningRules
{
    TogetherWithLogicalPositioning,
    SplitByElements
}
