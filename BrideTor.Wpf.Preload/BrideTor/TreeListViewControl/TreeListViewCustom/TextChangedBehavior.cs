namespace BrideTor.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// A tree list view's text-changed behaviour; the preloader creates one to load this library.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
