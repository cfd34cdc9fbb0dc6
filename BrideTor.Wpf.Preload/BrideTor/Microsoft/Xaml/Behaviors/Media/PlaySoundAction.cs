namespace BrideTor.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// An action that plays a sound; the preloader creates one to load this library.
    /// </summary>
    public class PlaySoundAction
    {
    }
}
