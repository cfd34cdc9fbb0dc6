using System.Windows.Controls;

namespace BrideTor.Wpf.Styles.Controls;

/// <summary>
/// A picture drawn in XAML: its Template is the picture, e.g. the Icon_ArrowsLeft or
/// Icon_ArrowsRight template of Themes/Common.xaml.
/// </summary>
public class XamlImage : Control
{
}
