/*
 * Tab view model that hands its weak add and remove tab callbacks and can-add and can-remove
 * checks to the mouse-move image tab base, then sets its tag and a localized image resource.
 */
using System;
using System.Runtime.InteropServices;

using BrideTor.Wpf.Extensions.EventsHandlers.WeakAction;

using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

// ReSharper disable InconsistentNaming

namespace BrideTor.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs
{
    public class PointEndFacesTab : MouseMoveChangeImageTabBase
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);
        public PointEndFacesTab(
            WeakAction<TreeViewTabProviderWithAddRemove> addTabAction
            , WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction
            , WeakFunc<bool> canAddTab
            , WeakFunc<bool> canRemoveTab)
            : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
            // nameof keeps the tag equal to the class name, so renaming the class also changes the
            // tag.
            TAG = nameof(PointEndFacesTab);
            // The localized file name is appended after the folder's trailing backslash, forming a
            // pack URI into this assembly's resources.
            TabInnerImage = "pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\\Forms\\SmartDetails\\Resources\\Images\\Tabs\\" + BrideTor.Revit.FramingExtensions4D.Classes.Utils.LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
        }
    }
}
