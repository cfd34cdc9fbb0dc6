namespace BrideTor.Wpf.Styles;

/// <summary>
/// The resources shared by every theme (Themes/Common.xaml).
/// </summary>
public class CommonTheme : IThemeResources
{
}
