namespace BrideTor.Wpf.Controls;

/// <summary>
/// Created by the preloader so that this assembly loads at startup.
/// </summary>
public class Preload
{
}
