/*
 * Checks ViewConfigItem.SetViewName against the in-memory document's view naming rules and against
 * the shared error log. Also checks how OriginalTypeInfoNotFoundInCurrentProject.IsEqaulTo matches
 * family, type and uid.
 */
using System.Linq;
using Autodesk.Revit.DB;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using BrideTor.Revit.FramingExtensions4D.Classes.WorkShop;
using BrideTor.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using BrideTor.WorkshopDrawings.Assembly.Log;
using Xunit;

namespace BrideTor.Tests
{
    public class FramingDataTests
    {
        /// <summary>
        /// The document holds Plan and Plan 1, so a taken Plan with retries on lands on Plan 2.
        /// Pl:an contains a colon, which View.Name refuses whether or not retries are on.
        /// </summary>
        [Theory]
        [InlineData("A-", "Section", false, "A-Section", true)]  // a free name is set
        [InlineData("", "Plan", true, "Plan 2", true)]           // taken: the next free numbered name is set
        [InlineData("", "Plan", false, "Old", false)]            // taken, no retries: the name stays, and a warning
        [InlineData("", "Pl:an", false, "Old", false)]           // refused, no retries: the name stays, and a warning
        [InlineData("", "Pl:an", true, "Old", false)]            // refused for its characters: the name stays, and a warning
        public void ViewConfigItem_SetViewName(string prefix, string name, bool retry, string expectedName, bool expectedResult)
        {
            var document = new Document();
            // Names are set in the initializer before Add, while Document is still null, so only
            // the character check runs at that point.
            document.Add(new View { Name = "Plan" });
            document.Add(new View { Name = "Plan 1" });
            var view = document.Add(new View { Name = "Old" });
            // AssemblyErrorLoger.Items outlives each test, so only entries added after this count
            // are inspected.
            var logged = AssemblyErrorLoger.Items.Count;

            var result = new ViewConfigItem().SetViewName(view, name, prefix, retry);

            // The view keeps its old name exactly when the call returns false.
            Assert.Equal((expectedName, expectedResult), (view.Name, result));
            var items = AssemblyErrorLoger.Items.Skip(logged).ToList();
            if (expectedResult)
                Assert.Empty(items);
            else
                Assert.Equal((ReportItemType.Warning, (Element)view, $"The view name \"{name}\" could not be set."), (items.Single().Type, items.Single().Element, items.Single().Message));
        }

        [Fact]
        public void ViewConfigItem_SetViewName_NullView_IsTrue()
        {
            // A null view returns true, and no name is touched.
            Assert.True(new ViewConfigItem().SetViewName(null, "Plan", "", true));
        }

        [Fact]
        public void OriginalTypeInfo_IsEqaulTo_ComparesFamilyTypeAndUid()
        {
            // Width and Depth do not take part in the match: the first comparison passes with
            // Width 1. Between otherwise equal values only the uid decides, and null gives false
            // in both overloads.
            var info = new OriginalTypeInfoNotFoundInCurrentProject(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 45, Depth = 95 });

            Assert.True(info.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1", Width = 1 }));
            Assert.True(info.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u1" }));
            Assert.False(info.IsEqaulTo(new CommonTypeInfoBase { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u2" }));
            Assert.False(info.IsEqaulTo(new SerializedType { TypeFamilyName = "Stud", TypeName = "45x95", TypeUID = "u2" }));
            Assert.False(info.IsEqaulTo((CommonTypeInfoBase)null));
            Assert.False(info.IsEqaulTo((SerializedType)null));
        }
    }
}
