/*
 * Checks TreeNodesInfoVM, which gives framing tree nodes their captions, icons, preview names and
 * visibility for each host and configuration kind. Also checks the helpers that write these onto
 * tab lists, rename rule entries and pick preview images. Some results depend on GLOBAL_STATE and
 * GLOBAL_SETTINGS, which Dispose resets after each test. The Factories table lets theory rows pick
 * a construction by key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ac.Products.Marble.Pro.Classes.GlobalStates;
using Autodesk.Revit.DB.Structure;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Revit.FramingExtensions4D.Forms;
using BrideTor.Revit.FramingExtensions4D.Forms.RP;
using BrideTor.Wpf.Extensions.ObservableCollections;
using Xunit;
using Config = BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;

namespace BrideTor.Tests
{
    public class TreeNodesInfoTests : IDisposable
    {
        /// <summary>
        /// Icon folder: ResourceImage is this folder plus the icon path and .png, while preview
        /// names are bare.
        /// </summary>
        private const string Tree = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\Resources\Images\Tree\";

        /// <summary>
        /// Each entry is a function, so every lookup builds a new object and no test sees another's
        /// changes.
        /// </summary>
        private static readonly Dictionary<string, Func<TreeNodesInfoVM>> Factories = new Dictionary<string, Func<TreeNodesInfoVM>>
        {
            ["Wall"] = () => new TreeNodesInfoVM(FrameHostType.WallFrame),
            ["Floor"] = TreeNodesInfoVM.GetFloorInfo,
            ["Roof"] = TreeNodesInfoVM.GetRoofInfo,
            ["Log"] = () => TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame),
            ["Nailer"] = () => TreeNodesInfoVM.GetNailerInfo(FrameHostType.WallFrame, Config.ConfigurationType.Wood),
            ["SidingWall"] = () => TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame),
            ["SidingFloor"] = () => TreeNodesInfoVM.GetSidingInfo(FrameHostType.FloorFrame),
            ["VerticalSiding"] = () => TreeNodesInfoVM.GetVerticalSidingInfo(FrameHostType.WallFrame),
            ["BattenWall"] = () => TreeNodesInfoVM.GetBattenInfo(FrameHostType.WallFrame),
            ["BattenRoof"] = () => TreeNodesInfoVM.GetBattenInfo(FrameHostType.RoofFrame),
        };

        /// <summary>
        /// xUnit disposes the test class after each test, so globals set by a test do not leak into
        /// the next one.
        /// </summary>
        public void Dispose()
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = ENUM_FRAME_HOST_TYPE.WALL;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = false;
        }

        /// <summary>
        /// Each row holds a factory key, a property name on TreeNodesInfoVM, and the expected
        /// caption, icon, preview and visibility. The same property differs by factory: Nogging is
        /// Wood Log for Log and Horizontal Siding for SidingWall, with the same icon.
        /// </summary>
        [Theory]
        [InlineData("Wall", "WallFraming", "Wall Framing", "Common_Settings", "OpeningFrame", true)]
        [InlineData("Floor", "Ridge", "Ridge", @"FloorFrame\Ridge", "FloorOpeningFrame", true)]
        [InlineData("Floor", "DoorFraming", "Door Framing", @"FloorFrame\Door_Framing", "FloorDoorFraming", false)]
        [InlineData("Roof", "CommonSettings", "Common Settings", @"RoofFrame\Common_Settings", "RoofWallFrame", true)]
        [InlineData("Roof", "Nogging2", "Bridging", @"RoofFrame\ContinuousNoging", "RoofBridging", true)]
        [InlineData("Log", "Nogging", "Wood Log", @"Log\Noging", "LogOpeningFrame", true)]
        [InlineData("Log", "Brace", "Bracing", @"Log\Bracing", "Bracing", false)]
        [InlineData("Nailer", "TConnection", "T-Connection", @"Nail\T_Connections", "OpeningFrame", true)]
        [InlineData("SidingWall", "Nogging", "Horizontal Siding", @"Log\Noging", "LogOpeningFrame", true)]
        [InlineData("SidingWall", "Nogging2", "Bridging", "Noging", "NoggingNotAlternating", true)]
        [InlineData("SidingFloor", "VerticalNogging", "Longitudinal Flooring", @"Floor_Flooring\FLFlooring", "LogOpeningFrame", true)]
        [InlineData("SidingFloor", "CutOpenings", "Horizontal Service Holes", @"FloorFrame\CutOpenings", "HorizontalServiceHoles", true)]
        [InlineData("VerticalSiding", "CommonSettings", "Common Settings", @"VerticalSiding\VerticalNoging", "VerticalSidingWallFrame", true)]
        [InlineData("BattenWall", "Nogging", "Horizontal Nailer", @"HorizontalNailer\Noging", "BattenOpeningFrame", true)]
        [InlineData("BattenRoof", "LConnection", "L-Connection", @"Roof_Batten\L_Connections", "BattenFreeEnd", false)]
        [InlineData("BattenRoof", "VerticalNogging", "Vertical Nogging", @"RoofFrame\ContinuousNoging", "BattenOpeningFrame", true)]
        public void Factory_GivesNodeCaptionIconPreviewAndVisibility(string factory, string node, string caption, string icon, string preview, bool visible)
        {
            // The node property is read by name through reflection, so each row's name must be a
            // public property holding a TreeNodeInfoVM. An unknown name makes GetProperty return
            // null, and the call then throws.
            var info = (TreeNodeInfoVM)typeof(TreeNodesInfoVM).GetProperty(node).GetValue(Factories[factory]());

            Assert.Equal((caption, Tree + icon + ".png", preview, visible), (info.DisplayName, info.ResourceImage, info.PreviewResourceImage, info.IsVisible));
        }

        /// <summary>
        /// The WallFraming caption follows the global host type even though WallFrame is passed.
        /// With the concrete tool, Brace stays visible only when OPEN_ALL_TREE is set.
        /// </summary>
        [Theory]
        [InlineData(ENUM_FRAME_HOST_TYPE.FLOOR, false, "Floor Framing", false)]
        [InlineData(ENUM_FRAME_HOST_TYPE.ROOF, false, "Rafters and Plates", false)]
        [InlineData(ENUM_FRAME_HOST_TYPE.WALL, true, "Wall Framing", true)]
        public void HostCaption_AndConcreteToolHidesBraceUnlessOpenAllTree(ENUM_FRAME_HOST_TYPE host, bool openAll, string caption, bool braceVisible)
        {
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Concrete;
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;

            // The host argument is fixed here, so any caption change comes only from the globals.
            var info = TreeNodesInfoVM.GetSidingInfo(FrameHostType.WallFrame);

            Assert.Equal(caption, info.WallFraming.DisplayName);
            Assert.Equal(braceVisible, info.Brace.IsVisible);
        }

        [Theory]
        [InlineData(FrameHostType.WallFrame, "Bridging", "Bridging")]
        [InlineData(FrameHostType.FloorFrame, @"FloorFrame\Noging", @"FloorFrame\ContinuousNoging")]
        public void Steel_NoggingIcons(FrameHostType host, string nogging, string nogging2)
        {
            // Steel overload: the wall Nogging icon is Bridging and the floor one is
            // FloorFrame\Noging. Both nodes preview as Bridging, while the Nogging tag stays
            // Nogging.
            var info = new TreeNodesInfoVM(host, StructuralMaterialType.Steel);

            Assert.Equal((Tree + nogging + ".png", "Nogging", "Bridging"), (info.Nogging.ResourceImage, info.Nogging.TAG, info.Nogging.PreviewResourceImage));
            Assert.Equal((Tree + nogging2 + ".png", "Bridging"), (info.Nogging2.ResourceImage, info.Nogging2.PreviewResourceImage));
        }

        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void SetToTabs_WritesByTag_LeavingVisibilityUnderOpenAllTree(bool openAll, bool holesVisible)
        {
            // This flag is read when SetTo runs and decides whether the service holes tab is
            // shown.
            GLOBAL_SETTINGS.OPEN_ALL_TREE = openAll;
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>();
            // Tabs are matched by TAG. The first three tags are known to the log info; Other is
            // not.
            foreach (var tag in new[] { "CommonSettings", "Bridging", "VerHoleElements", "Other" })
                tabs.Add(new NameIRuleParameterProviderExtended { TAG = tag, Name = tag });

            // The log factory is used, so captions and icons come from its nodes.
            Factories["Log"]().SetTo(tabs);

            // The CommonSettings tag takes the node caption and the log icon.
            Assert.Equal(("Common Settings", Tree + @"Log\Common_Settings.png"), (tabs[0].Name, tabs[0].ImageResourceName));
            // The Bridging tag maps to the log's Nogging node, hence the Wood Log caption and the
            // Log\Noging icon.
            Assert.Equal(("Wood Log", Tree + @"Log\Noging.png"), (tabs[1].Name, tabs[1].ImageResourceName));
            // VerHoleElements gets its caption in both cases, but its visibility tracks
            // OPEN_ALL_TREE.
            Assert.Equal(("Vertical Service Holes", holesVisible), (tabs[2].Name, tabs[2].IsVisible));
            // An unknown tag keeps its name, gets no image and stays visible.
            Assert.Equal(("Other", null, true), (tabs[3].Name, tabs[3].ImageResourceName, tabs[3].IsVisible));
        }

        /// <summary>
        /// The preview name is built from a factory prefix, the tag and the stud type: Log with
        /// DoorFraming and HeaderStud gives LogDoorFraming_Header. A bottom cripple stud in Log
        /// door framing uses the wall framing prefix. The SidingWall WindowFraming and Nailer Ridge
        /// rows give LogOpeningFrame and OpeningFrame. BattenWall joins its caption and tag with no
        /// separator.
        /// </summary>
        [Theory]
        [InlineData("Wall", "OpeningFraming", StudType.TopSupportHeaderStud, "WindowFraming_Header")]
        [InlineData("Floor", "WindowFraming", StudType.KingStud, "FloorWindowFraming_King_Studs")]
        [InlineData("Log", "DoorFraming", StudType.HeaderStud, "LogDoorFraming_Header")]
        [InlineData("Log", "DoorFraming", StudType.BottomCripleStud, "LogWallFraming_Bottom_Plate_Cut")]
        [InlineData("SidingWall", "WindowFraming", StudType.VerticalStud, "LogOpeningFrame")]
        [InlineData("SidingWall", "Bottom_Plate__Not_Cut", StudType.BottomStud, "LogWallFraming_Bottom_Plate__Not_Cut")]
        [InlineData("VerticalSiding", "Nogging", StudType.BottomStud, "VerticalSidingWallFraming_Bottom_Plate")]
        [InlineData("BattenWall", "Nogging", StudType.NoggingStud, "Horizontal NailerNogging")]
        [InlineData("Nailer", "Ridge", StudType.WallEndFEnd, "OpeningFrame")]
        public void GetPreviewImage_ByTagStudTypeAndPrefix(string factory, string tag, StudType stud, string expected)
        {
            Assert.Equal(expected, Factories[factory]().GetPreviewImage(tag, stud));
        }

        [Fact]
        public void SetTabNames_RenamesEntries_WithSuffixes_SkipsAndNestedLists()
        {
            // Local builder for plain entries that share the group name Group and start with
            // display name old.
            IRuleParameterExtendedProvider Entry(string tag, StudType st) => new RuleParameterExtendedProviderBase { TAG = tag, StudsType = st, GroupName = "Group", DisplayName = "old" };
            // This list sits inside a rule parameter of the double tab below, so its renaming
            // shows that the method descends into parameter values.
            var nested = new ObservableCollectionEx<IRuleParameterExtendedProvider> { new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 3 }, Entry("CustomDisplayName", StudType.KingStud) };
            var doubleTab = new DoubleTabOpeningRuleParameterProviderBase { TAG = "CustomHeaderSill", StudsType = StudType.HeaderStud, DisplayName = "old" };
            // A plain number as a parameter value is passed over without error; the list in the
            // next parameter is descended into.
            doubleTab.RuleParameters.Add(new RuleParameterExtended { ValueObject = 5 });
            doubleTab.RuleParameters.Add(new RuleParameterExtended { ValueObject = nested });
            // Expected, in order: Nogging for index 0, Nogging II for index 1, and Nogging 2 for a
            // block at index 1. A King Stud entry takes the stud caption, and an INVALID stud
            // falls back to the group name. A CustomDisplayName tag keeps old, as does the double
            // tab.
            var entries = new ObservableCollectionEx<IRuleParameterExtendedProvider>
            {
                new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 0 },
                new NoggingInfoVM { StudsType = StudType.NoggingStud, Index = 1 },
                new NoggingBlockVm { StudsType = StudType.NoggingStud, Index = 1 },
                Entry("", StudType.KingStud),
                Entry("", StudType.INVALID),
                Entry("CustomDisplayName", StudType.KingStud),
                doubleTab,
            };
            // This entry would become King Stud if the DetailsOnStud tab were processed.
            var skipped = Entry("", StudType.KingStud);
            // The null tab is passed over without an exception.
            var tabs = new ObservableCollectionEx<NameIRuleParameterProviderExtended>
            {
                null,
                new NameIRuleParameterProviderExtended { TAG = "WindowFraming", RuleParamProvider = entries },
                new NameIRuleParameterProviderExtended { TAG = "DetailsOnStud", RuleParamProvider = new ObservableCollectionEx<IRuleParameterExtendedProvider> { skipped } },
            };

            // The wall factory is used with wood, which yields the wall stud captions.
            Factories["Wall"]().SetTabNames(tabs, StructuralMaterialType.Wood);

            Assert.Equal(new[] { "Nogging", "Nogging II", "Nogging 2", "King Stud", "Group", "old", "old" }, entries.Select(x => x.DisplayName));
            // The nested nogging at index 3 becomes Nogging IV, the numeral for index plus one.
            // The nested CustomDisplayName entry keeps old.
            Assert.Equal(new[] { "Nogging IV", "old" }, nested.Select(x => x.DisplayName));
            // Entries under the DetailsOnStud tab are left unchanged.
            Assert.Equal("old", skipped.DisplayName);
        }
    }
}
