namespace BrideTor.Wpf.Extensions
{
    /// <summary>
    /// Created by the preloader so that this library loads at startup.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
