namespace BrideTor.Wpf.Common
{
    /// <summary>
    /// Created by the preloader so that this library loads at startup.
    /// </summary>
    public class Preload
    {
    }
}
