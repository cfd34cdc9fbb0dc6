/*
 * Names the two themes that can be chosen, light and dark.
 */
namespace BrideTor.Wpf.Styles;

public enum ThemeType
{
    Light,
    Dark
}
