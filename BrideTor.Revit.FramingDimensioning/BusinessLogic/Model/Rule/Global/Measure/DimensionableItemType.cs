/*
 * Kinds of dimensioned items; the default priority list keeps this order and leaves out None.
 */
namespace BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;

public enum DimensionableItemType
{
    None,
    HatchEdge,
    OpeninOval,
    HorisontalEdges,
    TopPlateDimensions,
    StandartCuts,
    NonStandartCuts,
    PointedStud,
    RectBolck,
    WallHeightSide
}
