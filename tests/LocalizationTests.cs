/*
 * Checks the string table lookups. SmartBrowserMui.GetString is tested with its fallbacks and its
 * format overload, and SetControlsText over a tree of controls. Also checks the WPF markup
 * extensions TranslateExtension and ResourceProviderExtension. The desired language is
 * process-wide, so tests that change it restore English in finally.
 */
using System;
using System.Windows.Forms;
using BrideTor.SmartBrowser.Mui;
using BrideTor.Utilities.AppDomainUtils;
using BrideTor.Wpf.Controls.Converters;
using Xunit;

namespace BrideTor.Tests
{
    public class LocalizationTests
    {
        [Theory]
        [InlineData("en", "globalCaptionSmartDimensions", "Default", "Smart Dimensions")] // table text
        [InlineData("de", "globalCaptionSmartDimensions", "", "Smart Dimensions")]       // falls back to English
        [InlineData("en", "noSuchKey", "Default", "Default")]                             // default text
        [InlineData("en", "noSuchKey", "", "noSuchKey")]                                  // no default: the key
        public void SmartBrowserMui_GetString(string language, string code, string defaultValue, string expected)
        {
            // Set before the lookup because GetString reads the current language each time it
            // runs.
            ConfigAppDomain.SetDesiredLanguage(language);
            try
            {
                Assert.Equal(expected, SmartBrowserMui.GetString(code, defaultValue));
            }
            finally
            {
                ConfigAppDomain.SetDesiredLanguage("en");
            }
        }

        [Fact]
        public void SmartBrowserMui_GetString_FormatsWithArguments()
        {
            // The text passed is not a table key, so it is used as the format string itself, with
            // 3 and 7 filling {0} and {1}.
            Assert.Equal("Item 3 of 7", SmartBrowserMui.GetString("Item {0} of {1}", new object[] { 3, 7 }));
        }

        [Fact]
        public void SetControlsText_SetsContainerAndNestedControls()
        {
            // Controls are translated by their Name. The form and the nested label have keys in
            // the table; the text box does not, so its text is kept.
            using (var form = new Form { Name = "globalCaptionSmartDimensions", Text = "form" })
            {
                var panel = new Panel { Name = "panel1" };
                var label = new Label { Name = "globalCaptionSheatingDimensions", Text = "label" };
                var box = new TextBox { Name = "unknownBox", Text = "kept" };
                panel.Controls.Add(label);
                panel.Controls.Add(box);
                form.Controls.Add(panel);

                // The label sits inside the panel, so it changes only if SetControlsText descends
                // into child controls.
                SmartBrowserMui.SetControlsText(form);

                // The form itself, as the container passed in, is translated too.
                Assert.Equal("Smart Dimensions", form.Text);
                Assert.Equal("Sheathing Dimensions", label.Text);
                Assert.Equal("kept", box.Text);
            }
        }

        [Theory]
        [InlineData("globalCaptionSmartDimensions", null, "", false, "Smart Dimensions")]
        [InlineData("noSuchKey", "Default", "", false, "Default")]
        [InlineData("globalCaptionSmartDimensions", null, ":", true, "SMART DIMENSIONS:")]
        public void TranslateExtension_ProvideValue(string key, string defaultValue, string postfix, bool toUpper, string expected)
        {
            // In the third row the text is upper-cased and the postfix is appended. A null service
            // provider is passed to ProvideValue.
            var extension = new TranslateExtension(key, defaultValue) { Postfix = postfix, ToUpper = toUpper };

            Assert.Equal(expected, extension.ProvideValue(null));
        }

        [Fact]
        public void ResourceProviderExtension_EmptyKey_Throws()
        {
            // An empty key throws ArgumentNullException, not the broader ArgumentException.
            Assert.Throws<ArgumentNullException>(() => new ResourceProviderExtension("").ProvideValue(null));
        }
    }
}
