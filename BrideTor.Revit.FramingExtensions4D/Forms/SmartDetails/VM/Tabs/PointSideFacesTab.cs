/*
 * Sibling tab view model that forwards the same four weak delegates to the mouse-move image tab
 * base and sets its tag and localized image resource.
 */
using System;
using System.Runtime.InteropServices;

using BrideTor.Wpf.Extensions.EventsHandlers.WeakAction;

using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

// ReSharper disable InconsistentNaming

namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointSideFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        /// <summary>
        /// The weak delegates go to the base unchanged; this constructor adds no checks of its own.
        /// </summary>
        public PointSideFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction
            , WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
            , WeakFunc<bool> canAddTab
            , WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            TAG = nameof(PointSideFacesTab);
            // The pack URI is the fixed resource folder path followed directly by the localized
            // file name.
            TabInnerImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + BrideTor.Revit.FramingExtensions4D.Classes.Utils.LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
        }
    }
}
