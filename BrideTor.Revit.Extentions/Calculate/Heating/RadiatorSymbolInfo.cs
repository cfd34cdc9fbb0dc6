/*
 * Pairs a Revit family symbol with a power and a length, and renders all three as one
 * semicolon-separated key=value string.
 */
using Autodesk.Revit.DB;

namespace BrideTor.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol,double Power,double Length)
        {
            this.symbol=symbol;
            this.Power=Power;
            this.Length=Length;
        }
        /// <summary>
        /// Reads symbol.Id, so a null symbol throws here; the two doubles are formatted with the
        /// current culture.
        /// </summary>
        public override string ToString()
        {
            return "symbolId="+symbol.Id.ToString()+";"+
                "Power="+Power.ToString()+";"+
                "Length="+Length.ToString();
        }
    }
}
