/*
 * A console sample that prints the framing tree nodes of a floor and of a log wall. It then builds
 * the Smart Assemblies tree from default settings and prints one tab's picture before and after a
 * setting changes.
 */
using System;
using System.Linq;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Classes.DataClasses;
using BrideTor.Revit.FramingExtensions4D.Forms;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;

namespace BrideTor.Example
{
    /// <summary>
    /// Builds the framing tree info for a floor and for a log wall, then the Smart Assemblies tree
    /// over default settings, and shows how a tab picture follows a setting.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Print("Floor", TreeNodesInfoVM.GetFloorInfo());
            Print("Log wall", TreeNodesInfoVM.GetLogInfo(FrameHostType.WallFrame));

            var settings = new SmartAssembliesSettingsVM();
            var tree = new SmartAssembliesTreeWindowVM(settings);
            Console.WriteLine("Smart Assemblies tree: " + string.Join(", ", tree.TreeNodes.Select(x => $"{x.DisplayName} ({x.TabsProvider.Count} tabs)")));
            // Single throws unless exactly one tab across all nodes has the TAG "Openings".
            var openings = tree.TreeNodes.SelectMany(x => x.TabsProvider).OfType<TreeViewTabProviderBase>().Single(x => x.TAG == "Openings");
            Console.WriteLine($"  {openings.DisplayName} picture: {openings.TabInnerImage}");
            // The tree was given this same settings object, so the next line shows whether the
            // tab's picture follows the change.
            settings.JoinOpeningsInOneLine = true;
            Console.WriteLine($"  after JoinOpeningsInOneLine = true: {openings.TabInnerImage}");
        }

        private static void Print(string title, TreeNodesInfoVM info)
        {
            Console.WriteLine(title + " framing tree:");
            foreach (var node in new[] { info.CommonSettings, info.WallFraming, info.DoorFraming, info.Nogging, info.Brace })
            {
                // Keeps the part of the path after "Tree\", which is 5 characters. Without
                // "Tree\", IndexOf gives -1 and everything from index 4 on is kept.
                var icon = node.ResourceImage.Substring(node.ResourceImage.IndexOf(@"Tree\", StringComparison.Ordinal) + 5);
                // Names are padded to 20 columns and icons to 30 so the columns line up; hidden
                // nodes are marked.
                Console.WriteLine($"  {node.DisplayName,-20} icon {icon,-30} preview {node.PreviewResourceImage}{(node.IsVisible ? "" : " (hidden)")}");
            }
        }
    }
}
