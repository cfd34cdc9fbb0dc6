namespace BrideTor.Wpf.Styles;

/// <summary>
/// One set of theme resources, held by AvailableThemeResources.
/// </summary>
public interface IThemeResources
{
}
