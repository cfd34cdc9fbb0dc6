namespace BrideTor.Wpf.Styles;

/// <summary>
/// Created by the preloader so that this assembly loads at startup.
/// </summary>
public class WpfStylesPreload
{
}
