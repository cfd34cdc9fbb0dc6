/*
 * Contract for supplying filtered suggestions to a text box, plus the side on which an icon is
 * placed.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace BrideTor.Wpf.Controls.CustomControls.TextBoxes;

public interface ISuggestionProvider
{
	IEnumerable GetSuggestions(string filter);
}
public enum IconPlacement
{
	Left,
	Right
}
