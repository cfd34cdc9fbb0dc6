namespace BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;

using System.Text;
using BrideTor.Revit.FramingExtensions4D.Forms.RP;

/// <summary>
/// One row of noggings; Index is its place among the rows, 0 for the first.
/// </summary>
public class NoggingInfoVM : RuleParameterExtendedProviderBase
{
    private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
    private static readonly string[] RomanDigits = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };

    public int Index { get; set; }

    /// <summary>
    /// The suffix of a row's caption: none for the first row (index 0), then " II", " III", ...
    /// </summary>
    public static string GetRomanNumberFromIndexSkipFirst(int index)
    {
        if (index <= 0)
            return "";
        var number = index + 1;
        var roman = new StringBuilder(" ");
        for (var i = 0; i < RomanValues.Length; i++)
        {
            for (; number >= RomanValues[i]; number -= RomanValues[i])
                roman.Append(RomanDigits[i]);
        }
        return roman.ToString();
    }
}

/// <summary>
/// One block of noggings; Index is its place among the blocks, 0 for the first.
/// </summary>
public class NoggingBlockVm : RuleParameterExtendedProviderBase
{
    public int Index { get; set; }

    /// <summary>
    /// The suffix of a block's caption: " 1" for the first block, " 2" for the second, ...
    /// </summary>
    public string GetIndexString() => " " + (Index + 1);
}
