/*
 * Tests the utility library with xUnit in three areas: converting HSL to byte colour channels,
 * reading and writing string settings stored as AppDomain data, and file helpers that build paths
 * under an application-data root and serialize XML. AppDomain data is shared by the whole process,
 * so the settings test class implements IDisposable and clears its keys after each test. xUnit
 * creates a new instance for each test and disposes it afterwards. Each file test runs inside a
 * TempAppData scope, and its assertions check paths against that scope's Root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ac.Products;
using Autodesk.Revit.UI;
using BrideTor.Utilities.AppDomainUtils;
using BrideTor.Utilities.ColorUtilities;
using Xunit;
using static BrideTor.Utilities.AppDomainUtils.ApplicationData;

namespace BrideTor.Tests
{
    public class ColorRGBTests
    {
        /// <summary>
        /// Worked row: h=1/3, s=0.5, l=0.25 gives chroma (1-|2l-1|)*s = 0.25 and m = l-0.25/2 =
        /// 0.125. Green is 0.375*255 ≈ 95.6, which rounds to 96, and red and blue are 0.125*255 ≈
        /// 31.9, which rounds to 32. In the grey row 0.5*255 = 127.5 is expected as 128.
        /// </summary>
        [Theory]
        [InlineData(0.0, 1.0, 0.5, 255, 0, 0)]      // pure red
        [InlineData(0.0, 0.0, 0.5, 128, 128, 128)]  // a grey
        [InlineData(1 / 3.0, 0.5, 0.25, 32, 96, 32)] // a mid colour
        public void FromHSL_GivesBytes_AndHslReadsBack(double h, double s, double l, byte r, byte g, byte b)
        {
            ColorRGB c = ColorRGB.FromHSL(h, s, l);

            Assert.Equal(new[] { r, g, b, (byte)255 }, new[] { c.R, c.G, c.B, c.A });
            // Channels are whole bytes, so lightness read back from them is only compared to two
            // decimal places.
            Assert.Equal(l, c.L, 2);
            // With zero saturation the colour is a grey, so hue and saturation are not checked.
            if (s > 0)
            {
                Assert.Equal(h, c.H, 2);
                Assert.Equal(s, c.S, 2);
            }
            // An alpha of 0.5 becomes 127.5 and is expected to round to 128, while FromHSL without
            // alpha gives 255, as checked above.
            Assert.Equal(128, ColorRGB.FromHSLA(h, s, l, 0.5).A);
        }

        [Fact]
        public void FromHSL_HueOne_IsRedLikeHueZero()
        {
            // Hue wraps around, so 1.0 is expected to give the same pure red as 0.0.
            ColorRGB c = ColorRGB.FromHSL(1.0, 1.0, 0.5);

            Assert.Equal(new byte[] { 255, 0, 0 }, new[] { c.R, c.G, c.B });
        }
    }

    public class ConfigAppDomainTests : IDisposable
    {
        /// <summary>
        /// Every key these tests write, so that Dispose can reset each one.
        /// </summary>
        private static readonly string[] Keys =
        {
            "ApplicationData_SubProductG77", "ApplicationData_SubProductG77CLT", "ApplicationData_ProductG77",
            "PelreLiaRevitBidExtentionsG77.LocalizationLanguage", "PelreLiaRevitBidExtentionsG77.HelpURL",
            "PelreLiaRevitBidExtentionsG77.ActiveFunction", "PelreLiaRevitBidExtentionsG77.ComponentDisplayName",
            "appguid-1HelpUrl", ConfigAppDomain.DesiredLanguageDomainKey, "test.key"
        };

        /// <summary>
        /// Setting each key to null keeps values from one test out of the next, for example the
        /// default returned for test.key.
        /// </summary>
        public void Dispose()
        {
            foreach (string key in Keys)
                AppDomain.CurrentDomain.SetData(key, null);
        }

        [Fact]
        public void ValuesReadBack_DefaultsWhenAbsent()
        {
            // A key that has not been set returns the supplied default.
            Assert.Equal("fallback", ConfigAppDomain.GetValue("test.key", "fallback"));
            ConfigAppDomain.SetValue("test.key", "v");
            Assert.Equal("v", ConfigAppDomain.GetValue("test.key", "fallback"));
            // The component name is checked with no key set.
            Assert.Equal("tools4revit", ConfigAppDomain.GetComponentName());
        }

        /// <summary>
        /// Per the rows, documentation is true only for the exact upper-case DOCUMENTATION under
        /// either key. CLT is true for CLT or OAK under the SubProductG77 key, but not for CLT
        /// under the CLT key, and not for lower-case documentation.
        /// </summary>
        [Theory]
        [InlineData("ApplicationData_SubProductG77", "DOCUMENTATION", true, false)]
        [InlineData("ApplicationData_SubProductG77CLT", "DOCUMENTATION", true, false)]
        [InlineData("ApplicationData_SubProductG77", "CLT", false, true)]
        [InlineData("ApplicationData_SubProductG77", "OAK", false, true)]
        [InlineData("ApplicationData_SubProductG77CLT", "CLT", false, false)]
        [InlineData("ApplicationData_SubProductG77", "documentation", false, false)]
        public void SubProductKeysDecideTheProductKind(string key, string value, bool documentation, bool clt)
        {
            ConfigAppDomain.SetValue(key, value);

            Assert.Equal(documentation, ConfigAppDomain.IsSmartDocumentation());
            Assert.Equal(clt, ConfigAppDomain.IsWoodFramingClt());
            // The combined check must equal the OR of the two single checks.
            Assert.Equal(documentation || clt, ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation());
        }

        [Fact]
        public void InitAppDomain_StoresItsKeys()
        {
            // An active function is set first so the empty result below shows that InitAppDomain
            // resets it.
            ConfigAppDomain.SetActiveFunction("old");

            // The arguments are language, product, sub product, help URL and display name, in the
            // order the assertions read them back.
            ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "http://help", "Display");

            Assert.Equal("de", ConfigAppDomain.GetValue("PelreLiaRevitBidExtentionsG77.LocalizationLanguage", ""));
            Assert.Equal("http://help", ConfigAppDomain.GetHelpUrl());
            Assert.Equal("Product", ConfigAppDomain.GetValue("ApplicationData_ProductG77", ""));
            Assert.Equal("Sub", ConfigAppDomain.GetValue("ApplicationData_SubProductG77", ""));
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
        }

        [Fact]
        public void GetHelpAdress_UsesTheComponentsAppGuid()
        {
            // The help address is looked up under the AppGuid parameter's value followed by
            // HelpUrl. It is empty while that key is unset and for a component with no AppGuid
            // parameter.
            var component = new Component();
            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "appguid-1" });
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            ConfigAppDomain.SetValue("appguid-1HelpUrl", "http://help/app");
            Assert.Equal("http://help/app", ConfigAppDomain.GetHelpAdress(component));
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(new Component()));
        }

        [Fact]
        public void SetDesiredLanguage_StoresEnForBlank()
        {
            // A blank language is stored as en. A non-blank language is stored and returned as
            // given.
            ConfigAppDomain.SetDesiredLanguage("");
            Assert.Equal("en", ConfigAppDomain.GetValue(ConfigAppDomain.DesiredLanguageDomainKey, ""));
            ConfigAppDomain.SetDesiredLanguage("bg");
            Assert.Equal("bg", ConfigAppDomain.GetDesiredLanguage());
        }
    }

    /// <summary>
    /// A public type with public read-write properties, so the XML helpers can round-trip it.
    /// </summary>
    public class Sample
    {
        public string Name { get; set; }
        public int Count { get; set; }
    }

    public class ApplicationDataTests
    {
        [Fact]
        public void GetFileName_CreatesToolsFolderAndAppliesEachAction()
        {
            using (var appData = new TempAppData())
            {
                // Asking for a fresh name with None must create the BrideTor/Tools folder under
                // the root.
                string path = GetFileName("a.xml", FileExistsAction.None);
                Assert.True(Directory.Exists(Path.Combine(appData.Root, "BrideTor", "Tools")));
                Assert.Equal(Path.Combine(appData.Root, "BrideTor", "Tools", "a.xml"), path.Replace('\\', '/'));

                // A colon in the name is replaced by an underscore.
                Assert.EndsWith("a_b.xml", GetFileName("a:b.xml", FileExistsAction.None));

                File.WriteAllText(path, "x");
                // With None an existing file is left in place and its own path is returned.
                Assert.Equal(path, GetFileName("a.xml", FileExistsAction.None));
                Assert.True(File.Exists(path));

                // AddIndex puts a number before the extension when the name is taken.
                Assert.EndsWith("a1.xml", GetFileName("a.xml", FileExistsAction.AddIndex));

                // DeleteOrAddIndex removed the existing file here, so the original path comes
                // back.
                Assert.Equal(path, GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
                Assert.False(File.Exists(path));

                File.WriteAllText(path, "x");
                Assert.Equal(path, GetFileName("a.xml", FileExistsAction.Delete));
                Assert.False(File.Exists(path));
            }
        }

        [Fact]
        public void GetFileNameInFolder_CreatesSubfoldersOfFileName_AndIndexesInsideThem()
        {
            using (var appData = new TempAppData())
            {
                // The folder part of the file name is created under the given folder.
                string path = GetFileNameInFolder("sub\\a.xml", appData.Root, FileExistsAction.None);
                Assert.True(Directory.Exists(Path.Combine(appData.Root, "sub")));

                File.WriteAllText(path, "x");
                // With AddIndex the index goes inside that subfolder, before the extension.
                Assert.Equal(Path.Combine(appData.Root, "sub", "a1.xml"), GetFileNameInFolder("sub\\a.xml", appData.Root, FileExistsAction.AddIndex).Replace('\\', '/'));
            }
        }

        [Fact]
        public void SerializeXml_ThenDeserializeXml_GivesAnEqualObject_AndNullForAMissingFile()
        {
            using (new TempAppData())
            {
                // A missing file gives null, not an exception.
                Assert.Null(DeserializeXml(typeof(Sample), "sample.xml"));

                SerializeXml(new Sample { Name = "n", Count = 3 }, "sample.xml");
                var back = (Sample)DeserializeXml(typeof(Sample), "sample.xml");

                Assert.Equal("n", back.Name);
                Assert.Equal(3, back.Count);
                Assert.True(CheckWritePermissionsInApplicationDataFolder());
            }
        }

        [Fact]
        public void SerializeXmlWithPreservedDates_KeepsTheFilesDates()
        {
            using (var appData = new TempAppData())
            {
                string path = Path.Combine(appData.Root, "dated.xml");
                File.WriteAllText(path, "old");
                var written = new DateTime(2020, 1, 2, 3, 4, 5);
                File.SetLastWriteTime(path, written);

                // The file's last-write time is set beforehand so the test can check that
                // serializing keeps it.
                SerializeXmlWithPreservedDates(new Sample { Name = "new" }, path);

                // The true argument turns on the check for whether the file can be deserialized.
                Assert.Equal("new", ((Sample)DeserializeXmlFromPath(typeof(Sample), path, true)).Name);
                Assert.Equal(written, File.GetLastWriteTime(path));
                // Exactly one file remains, so no extra copy is left beside the target.
                Assert.Single(Directory.GetFiles(appData.Root));
            }
        }

        [Fact]
        public void DeserializeXmlFromPath_WithCanDeserializeCheck_GivesNullForAnotherRoot()
        {
            using (var appData = new TempAppData())
            {
                string path = Path.Combine(appData.Root, "other.xml");
                File.WriteAllText(path, "<Other />");

                // The root element does not match Sample. With the check the result is null, and
                // without it the serializer throws InvalidOperationException.
                Assert.Null(DeserializeXmlFromPath(typeof(Sample), path, true));
                Assert.ThrowsAny<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(Sample), path));
            }
        }

        [Fact]
        public void LibraryPaths_AddReplaceAndRemoveTheProductsEntries()
        {
            // Starting entries: name, T4R name and an unrelated Other.
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "name", "old" }, { "T4R name", "older" }, { "Other", "keep" }
            });

            // Setting name removes both the name and T4R name entries and adds T4B name, leaving
            // Other alone.
            SetLibraryPaths(application, "name", "p1");
            Assert.Equal(new Dictionary<string, string> { { "Other", "keep" }, { "T4B name", "p1" } },
                application.ControlledApplication.GetLibraryPaths());

            // A second call replaces the value of the existing T4B name entry.
            SetLibraryPaths(application, "name", "p2");
            Assert.Equal("p2", application.ControlledApplication.GetLibraryPaths()["T4B name"]);

            // Removing drops only this product's entry.
            RemoveFromLibraryPath(application, "name");
            Assert.Equal(new Dictionary<string, string> { { "Other", "keep" } },
                application.ControlledApplication.GetLibraryPaths());
        }
    }
}
