/*
 * Checks the WPF libraries: the theme container holds a common resource set plus one set for each
 * ThemeType value, and Preloader.Load brings the controls, styles and preload assemblies into the
 * current AppDomain.
 */
using System;
using System.Linq;
using BrideTor.Wpf.Preload;
using BrideTor.Wpf.Styles;
using Xunit;

namespace BrideTor.Tests
{
    public class WpfLibrariesTests
    {
        [Fact]
        public void AvailableThemeResources_HoldsCommonSetAndOneSetPerThemeType()
        {
            var themes = new AvailableThemeResources();

            Assert.IsType<CommonTheme>(themes.CommonResources);
            // Comparing with the enum's length makes this fail when a ThemeType value has no
            // resource set.
            Assert.Equal(Enum.GetValues(typeof(ThemeType)).Length, themes.ThemesResources.Count);
            Assert.IsType<LightTheme>(themes.ThemesResources[ThemeType.Light]);
            Assert.IsType<DarkTheme>(themes.ThemesResources[ThemeType.Dark]);
        }

        [Fact]
        public void Preloader_Load_LoadsTheLibraries()
        {
            Preloader.Load();

            // Assemblies are matched by simple name.
            var loaded = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name).ToList();
            Assert.Contains("BrideTor.Wpf.Controls", loaded);
            Assert.Contains("BrideTor.Wpf.Styles", loaded);
            Assert.Contains("BrideTor.Wpf.Preload", loaded);
        }
    }
}
