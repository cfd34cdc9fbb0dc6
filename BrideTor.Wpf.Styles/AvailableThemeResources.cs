/*
 * Builds, on construction, a shared common resource set plus a lookup of per-theme resource sets
 * keyed by theme type.
 */
using System.Collections.Generic;

namespace BrideTor.Wpf.Styles;

internal class AvailableThemeResources
{
    public Dictionary<ThemeType, IThemeResources> ThemesResources { get; set; } = new();
    public IThemeResources CommonResources { get; set; }

    public AvailableThemeResources()
    {
        CommonResources = new CommonTheme();

        // Add throws on a repeated key, so each theme type can be registered only once.
        ThemesResources.Add(ThemeType.Light, new LightTheme());
        ThemesResources.Add(ThemeType.Dark, new DarkTheme());
    }
}
