/*
 * Checks the picture tabs of the part configuration and detail forms. Pictures are built from a
 * base path and name plus _2D and _3D suffixes, and hover captions add image suffixes. The image
 * folder switches with host type and tool material read from GLOBAL_STATE. Also covers the builder
 * for add/remove tabs and language-specific pictures behind an add command guarded by a WeakFunc.
 * Tests that change global state or language set it back in finally blocks.
 */
using System.Collections.Generic;
using Ac.Products.Marble.Pro.Classes.GlobalStates;
using Autodesk.Revit.DB.Structure;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using BrideTor.Utilities.AppDomainUtils;
using BrideTor.Wpf.Extensions.EventsHandlers.WeakAction;
using Xunit;

namespace BrideTor.Tests
{
    public class FramingTabsTests
    {
        /// <summary>
        /// Root of the pack URIs the tabs return. The segments use backslashes and are compared as
        /// plain strings.
        /// </summary>
        private const string Root = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\";
        /// <summary>
        /// Filled by Added whenever an add action runs. xUnit makes a new instance of this class
        /// for each test, so the list starts empty.
        /// </summary>
        private readonly List<TreeViewTabProviderWithAddRemove> _added = new List<TreeViewTabProviderWithAddRemove>();
        /// <summary>
        /// Read by CanAdd on every check, so flipping it changes what the guarded add command
        /// allows.
        /// </summary>
        private bool _canAdd;

        [Fact]
        public void Tab_DefaultPictures_FollowHoverAndLeave()
        {
            var tab = new ConnectionTabProvider();
            var changed = new List<string>();
            // Records property names in notification order, so the assertion below also checks the
            // order.
            tab.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            const string path = Root + @"Images\Tabs\T\TConnectionTree_Tab1";

            Assert.Equal("T-Connection Inner Sheathing", tab.DisplayName);
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);

            // A caption with both images appends _A to the inner picture and _B to the outer one.
            // Exactly two notifications are raised, inner first.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A", DisplayImageSecondary = "B" });
            Assert.Equal(path + "_2D_A.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D_B.png", tab.TabOutterImage);
            Assert.Equal(new[] { "TabInnerImage", "TabOutterImage" }, changed);

            // With no secondary image the outer picture returns to its default while the inner one
            // keeps _A.
            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "A" });
            Assert.Equal(path + "_2D_A.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);

            // An empty caption returns the inner picture to its default.
            tab.MouseEnterCommand.Execute(new UiGroupCaption());
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);

            tab.MouseEnterCommand.Execute(new UiGroupCaption { DisplayImage = "C", DisplayImageSecondary = "D" });
            // Leaving restores both defaults, whatever the last hover set.
            tab.MouseLeaveCommand.Execute(null);
            Assert.Equal(path + "_2D.png", tab.TabInnerImage);
            Assert.Equal(path + "_3D.png", tab.TabOutterImage);
        }

        /// <summary>
        /// Only the Images segment of the base path changes: wood walls keep Images and steel walls
        /// use ImagesM. A floor, and the steel roof here, use ImagesFloorWood or ImagesFloorMetal
        /// by material. A prefix before the segment, such as NonSheathingParts, is kept.
        /// </summary>
        [Theory]
        [InlineData(ENUM_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Wood, "", @"Images")]
        [InlineData(ENUM_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Steel, "", @"ImagesM")]
        [InlineData(ENUM_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, "", @"ImagesFloorWood")]
        [InlineData(ENUM_FRAME_HOST_TYPE.ROOF, StructuralMaterialType.Steel, "", @"ImagesFloorMetal")]
        [InlineData(ENUM_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Wood, @"NonSheathingParts\", @"Images")]
        [InlineData(ENUM_FRAME_HOST_TYPE.WALL, StructuralMaterialType.Steel, @"NonSheathingParts\", @"ImagesM")]
        [InlineData(ENUM_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Wood, @"NonSheathingParts\", @"ImagesFloorWood")]
        [InlineData(ENUM_FRAME_HOST_TYPE.FLOOR, StructuralMaterialType.Steel, @"NonSheathingParts\", @"ImagesFloorMetal")]
        public void Tab_Pictures_SwitchFolderWithHostAndTool(ENUM_FRAME_HOST_TYPE host, StructuralMaterialType tool, string parts, string folder)
        {
            // SetDefaultImages reads these globals when it runs, not when the tab is created.
            GLOBAL_STATE.FRAME_HOST_TYPE = host;
            GLOBAL_STATE.TOOL_MATERIAL = tool;
            try
            {
                var tab = new MouseMoveChangeImageTabBase { BaseImagePath = Root + parts + @"Images\Tabs\L\", BaseImageName = "Tab" };
                tab.SetDefaultImages();

                Assert.Equal(Root + parts + folder + @"\Tabs\L\Tab_2D.png", tab.TabInnerImage);
                Assert.Equal(Root + parts + folder + @"\Tabs\L\Tab_3D.png", tab.TabOutterImage);
            }
            finally
            {
                // Puts back the wall and wood defaults that the other tests assume.
                GLOBAL_STATE.FRAME_HOST_TYPE = ENUM_FRAME_HOST_TYPE.WALL;
                GLOBAL_STATE.TOOL_MATERIAL = StructuralMaterialType.Wood;
            }
        }

        [Fact]
        public void Builder_Build_GivesTabWhoseCommandsRunTheActionsWithIt()
        {
            var data = new object();
            var removed = new List<TreeViewTabProviderWithAddRemove>();
            // Each Set call returns the builder, so the chain configures one builder that can be
            // built more than once.
            var builder = AddRemoveConfigurationTabBuilder.InitNew().SetTagName("Siding").SetDisplayName("Siding Nailing").SetDataContext(data)
                .SetAddTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(Added))
                .SetRemoveTabAction(new WeakAction<TreeViewTabProviderWithAddRemove>(removed.Add));

            // Both commands call their action with the tab itself as the argument.
            var tab = builder.Build();
            tab.AddTabCommand.Execute(null);
            tab.RemoveTabCommand.Execute(null);

            // Built tabs hide the outer picture. The expected inner file name is the display name
            // without its space, placed under the CNC folder.
            Assert.Equal(("Siding", "Siding Nailing", data, false), (tab.TAG, tab.DisplayName, tab.Data, tab.TabOutterImageVisible));
            Assert.Equal(Root + @"Images\Tabs\CNC\SidingNailing_Tab_2D.png", tab.TabInnerImage);
            Assert.Equal(new[] { tab }, _added);
            Assert.Equal(new[] { tab }, removed);
            // Every Build call returns a new tab rather than a cached one.
            Assert.NotSame(tab, builder.Build());
        }

        [Theory]
        [InlineData("en", "PointEndFacesTree_Tab1_2D_X.png")]
        [InlineData("de", "PointEndFacesTree_Tab1_2D_X_de.png")]
        public void PointTab_LocalizedPicture_AndGuardedAdd(string language, string file)
        {
            // The language setting is process-wide, which is why it is reset in finally.
            ConfigAppDomain.SetDesiredLanguage(language);
            try
            {
                // The two nulls fill the slots this test does not use. The third argument is the
                // guard the add command consults.
                var tab = new PointEndFacesTab(new WeakAction<TreeViewTabProviderWithAddRemove>(Added), null, new WeakFunc<bool>(CanAdd), null);
                // Under German the picture name gains a _de suffix; English uses the plain name.
                Assert.Equal(@"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + file, tab.TabInnerImage);
                Assert.Equal("PointEndFacesTab", tab.TAG);

                // With _canAdd false, CanExecute reports false, and calling Execute anyway adds
                // nothing, so the guard is also checked inside Execute.
                Assert.False(tab.AddTabCommand.CanExecute(null));
                tab.AddTabCommand.Execute(null);
                Assert.Empty(_added);
                // The remove command has no guard and is always allowed here.
                Assert.True(tab.RemoveTabCommand.CanExecute(null));

                // The guard is evaluated at each call, so the same tab can now add itself.
                _canAdd = true;
                tab.AddTabCommand.Execute(null);
                Assert.Equal(new[] { tab }, _added);
            }
            finally
            {
                ConfigAppDomain.SetDesiredLanguage("en");
            }
        }

        /// <summary>
        /// Target of the WeakAction handed to the tabs; records every tab it is called with.
        /// </summary>
        private void Added(TreeViewTabProviderWithAddRemove tab) => _added.Add(tab);

        /// <summary>
        /// Target of the WeakFunc guard; returns the current field value each time.
        /// </summary>
        private bool CanAdd() => _canAdd;
    }
}
