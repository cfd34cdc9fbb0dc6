/*
 * Opening-curve validator that accepts every curve, including null, without inspecting it.
 */
namespace BrideTor.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            return true;
        }
    }
}
