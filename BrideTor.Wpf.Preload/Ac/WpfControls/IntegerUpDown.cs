namespace Ac.WpfControls
{
    /// <summary>
    /// An up-down box for whole numbers; the preloader creates one to load this library.
    /// </summary>
    public class IntegerUpDown
    {
    }
}
