/*
 * Checks the smart assemblies tree view model: its four nodes, its nine tabs, and how each tab
 * picture follows the SmartAssembliesSettingsVM it was built on. Pictures differ by file name
 * suffix, so a setting change shows up as a different file under Tabs or Side. Changes made after
 * the tree exists still reach the tabs. A serialization round trip checks that saved lists
 * replace, rather than extend, the lists the constructor builds.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Enumerations;
using BrideTor.Revit.FramingDimensioning.BusinessLogic.Model.Rule.Global.Measure;
using BrideTor.Revit.FramingExtensions4D.Forms;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace BrideTor.Tests
{
    public class SmartAssembliesTreeTests
    {
        /// <summary>
        /// Relative folder used by most inner tab pictures.
        /// </summary>
        private const string Tabs = @"..\Resources\Images\SM\Tabs\";
        /// <summary>
        /// Pack URI folder used only for the priority tab's outer picture in these tests.
        /// </summary>
        private const string Side = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\SM\TabSide\";

        [Fact]
        public void Tree_HasFourNodesWithTheirTabs_PicturingTheDefaults()
        {
            var tree = new SmartAssembliesTreeWindowVM(new SmartAssembliesSettingsVM());

            // Two nodes share the tag DimPriority, so a node cannot be found by tag alone, unlike
            // a tab.
            Assert.Equal(new[] { "MainElementGeometry", "SmartDimensions", "DimPriority", "DimPriority" }, tree.TreeNodes.Select(x => x.TAG));
            Assert.Equal(new[] { "Main Element Geometry", "Smart Dimensions", "Dimensioning Priority & Notes", "Note Positioning" }, tree.TreeNodes.Select(x => x.DisplayName));
            // Tabs are listed node by node in tree order, nine in all.
            Assert.Equal(
                new[] { "CommonDimensioningInView", "DimensioningRules", "NonStandartCuts", "StandartCuts", "Openings", "MESlitOnEquality", "SmartDimensioningTabTemplate", "DimensioningPriority", "NotesPositioning" },
                tree.TreeNodes.SelectMany(x => x.TabsProvider).Cast<TreeViewTabProviderBase>().Select(x => x.TAG));
            // The template tab repeats the Smart Dimensions node caption as its display name.
            Assert.Equal("Smart Dimensions", Tab(tree, "SmartDimensioningTabTemplate").DisplayName);
            // The two arrays pair up element by element: each tag's default inner picture is the
            // Tabs folder plus the listed name.
            Assert.Equal(
                new[] { "CommonDimensioningFS", "DimensioningRulesTL", "NonStandartCutsTL", "StandartCutsTL", "OpeningsTLDC", "JointDimensions", "NotePositioningB" }.Select(x => Tabs + x + ".png"),
                new[] { "CommonDimensioningInView", "DimensioningRules", "NonStandartCuts", "StandartCuts", "Openings", "MESlitOnEquality", "NotesPositioning" }.Select(x => Tab(tree, x).TabInnerImage));
            Assert.Equal(Side + "DimensionPrioritySide.png", Tab(tree, "DimensioningPriority").TabOutterImage);
        }

        /// <summary>
        /// Each row holds a change to apply, the tag of the affected tab and the expected picture.
        /// Suffixes add up: StandartCutsTLJ with joined cuts, and StandartCutsTLJALL when also
        /// joined with non-standard cuts. The Openings row changes two settings at once.
        /// </summary>
        public static TheoryData<Action<SmartAssembliesSettingsVM>, string, string> Changes => new TheoryData<Action<SmartAssembliesSettingsVM>, string, string>
        {
            { s => s.PositioningRule = DimensionPositioningRules.SplitByElements, "DimensioningRules", Tabs + "DimensioningRulesNS.png" },
            { s => s.JoinNonStandartCuts = true, "NonStandartCuts", Tabs + "NonStandartCutsTLJ.png" },
            { s => s.JoinStandartCuts = true, "StandartCuts", Tabs + "StandartCutsTLJ.png" },
            { s => { s.JoinStandartCuts = true; s.JoinStandartAndNonStandartCuts = true; }, "StandartCuts", Tabs + "StandartCutsTLJALL.png" },
            { s => { s.JoinOpeningsInOneLine = true; s.CutIsOpeningIfBiggerThen = 4.5; }, "Openings", Tabs + "OpeningsTLJDO.png" },
            { s => s.MainElementPriorities.Priorities[0].IsEnabled = false, "CommonDimensioningInView", Tabs + "CommonDimensioningS.png" },
            { s => s.DimesnionPrioritys.Priority.Single(x => x.Item == DimensionableItemType.WallHeightSide).IsSelected = true, "DimensioningPriority", Side + "DimensionPrioritySideWS.png" },
            { s => s.DimesnionPrioritys.NotePositioningSettings.NoteUnderlineLeft = true, "NotesPositioning", Tabs + "NotePositioningBL.png" },
            { s => { s.DimesnionPrioritys.NotePositioningSettings.PutNoteUnderlines = false; s.DimesnionPrioritys.NotePositioningSettings.JoinDimensionCorners = true; }, "NotesPositioning", Tabs + "NotePositioningC.png" },
            { s => s.MainElementSplitOnEquality.SplitDimensionsOnEquality = true, "MESlitOnEquality", Tabs + "JointDimensionsJ.png" },
        };

        [Theory]
        [MemberData(nameof(Changes))]
        public void SettingChange_RedrawsTheMatchingTabPicture(Action<SmartAssembliesSettingsVM> change, string tag, string picture)
        {
            var settings = new SmartAssembliesSettingsVM();
            var tree = new SmartAssembliesTreeWindowVM(settings);

            // Applied after the tree is built, so the picture can update only through change
            // notification from the settings.
            change(settings);

            var tab = Tab(tree, tag);
            // The priority tab shows its setting on the outer picture; every other tab uses the
            // inner one.
            Assert.Equal(picture, tag == "DimensioningPriority" ? tab.TabOutterImage : tab.TabInnerImage);
        }

        [Fact]
        public void SavedSettings_ReadBack_ReplaceTheDefaultLists()
        {
            var settings = new SmartAssembliesSettingsVM();
            // Moving index 2 to 0 turns the default order into Back, Front, Side, so the defaults
            // must run Front, Side, Back.
            settings.MainElementPriorities.Priorities.Move(2, 0);
            settings.MainElementPriorities.Priorities[0].IsEnabled = true;
            settings.DimesnionPrioritys.Priority[1].IsSelected = true;
            var serializer = new XmlSerializer(typeof(SmartAssembliesSettingsVM));
            var xml = new StringWriter();
            serializer.Serialize(xml, settings);

            // Reading back must replace the lists the constructor fills. Appending would change
            // the count of 9 and the order checked below.
            var read = (SmartAssembliesSettingsVM)serializer.Deserialize(new StringReader(xml.ToString()));

            Assert.Equal("Back Front Side", string.Join(" ", read.MainElementPriorities.Priorities.Select(x => x.View)));
            Assert.Equal(9, read.DimesnionPrioritys.Priority.Count);
            // New trees built on the read settings show the restored choices: suffix OO on the
            // side picture and B on the common dimensioning picture.
            Assert.Equal(Side + "DimensionPrioritySideOO.png", Tab(new SmartAssembliesTreeWindowVM(read), "DimensioningPriority").TabOutterImage);
            Assert.Equal(Tabs + "CommonDimensioningFSB.png", Tab(new SmartAssembliesTreeWindowVM(read), "CommonDimensioningInView").TabInnerImage);
        }

        /// <summary>
        /// Single throws if the tag is missing or found on more than one tab, which fails the
        /// calling test.
        /// </summary>
        private static TreeViewTabProviderBase Tab(SmartAssembliesTreeWindowVM tree, string tag)
        {
            return tree.TreeNodes.SelectMany(x => x.TabsProvider).Cast<TreeViewTabProviderBase>().Single(x => x.TAG == tag);
        }
    }
}
