namespace BrideTor.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// One item of the modeless tooltip help window; the preloader creates one to load this library.
    /// </summary>
    public class HelpItem
    {
    }
}
