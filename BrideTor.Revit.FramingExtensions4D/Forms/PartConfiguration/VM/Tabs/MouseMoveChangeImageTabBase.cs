/*
 * Base for tree tabs whose two preview images follow the mouse. Each image path is
 * GetBaseImagePath plus BaseImageName plus a _2D or _3D suffix and .png. Subclasses set the two
 * image fields and then call SetDefaultImages. The mouse enter command swaps in images named by
 * the hovered UiGroupCaption, and the mouse leave command restores the defaults. GetBaseImagePath
 * rewrites the resource folder from the global host type and steel tool state, so one tab can show
 * different image sets.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using BrideTor.CommonControls.UI.TreeConfiguration.Classes;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.V;
using BrideTor.Wpf.Extensions.EventsHandlers.WeakAction;
using BrideTor.Wpf.Extensions.Base;
using Ac.Mui;
using Ac.Products.Marble.Pro.Classes.GlobalStates;
using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

namespace BrideTor.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        private ICommand _mouseEnterCommand;
        private ICommand _mouseLeaveCommand;
        public int SelectedTypeTabIndex { get; set; } = 0;
        /// <summary>
        /// A folder path ending in a separator. BaseImageName is appended directly after it, so
        /// without a trailing backslash the folder and file names would run together.
        /// </summary>
        public string BaseImagePath = "";
        public string BaseImageName = "";

        public MouseMoveChangeImageTabBase() : base(null, null)
        { }
        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {

        }
        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }
        /// <summary>
        /// Resets both images to their unsuffixed names. It reads BaseImagePath and BaseImageName
        /// at call time, so it must run after they are set. Example on a wall host without the
        /// steel tool: ...\Tabs\CNC\ with CNC_Nailing_Tab1 gives TabInnerImage
        /// ...CNC_Nailing_Tab1_2D.png and TabOutterImage ...CNC_Nailing_Tab1_3D.png.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }
        /// <summary>
        /// Sets TabOutterImage. A null, empty or whitespace parameter gives the plain _3D name; any
        /// other text is appended after _3D_, so X yields Name_3D_X.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D" + ".png";
            }
        }

        /// <summary>
        /// Replaces the searchFor prefix in BaseImagePath to pick the image folder. Paths
        /// containing NonSheathingParts use the NonSheathingParts\Images prefix; all other paths
        /// use Resources\Images. On a non-wall host the prefix maps to FloorMetal or FloorWood
        /// depending on IsSteelTool. On a wall host the steel tool maps it to ImagesM; otherwise
        /// BaseImagePath is returned unchanged. A path without the prefix also comes back
        /// unchanged. Example: ...Resources\Images\Tabs\CNC\ on a non-wall host without the steel
        /// tool becomes ...Resources\ImagesFloorWood\Tabs\CNC\.
        /// </summary>
        private string GetBaseImagePath()
        {
            string searchFor = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images";
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                searchFor = @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\Images";
                // GLOBAL_STATE is read on every call. Images built earlier keep their folder until
                // SetDefaultImages or a mouse event rebuilds them.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != ENUM_FRAME_HOST_TYPE.WALL)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\NonSheathingParts\ImagesM");
                    }
                }
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != ENUM_FRAME_HOST_TYPE.WALL)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesFloorWood");
                    }
                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(searchFor, @"pack://application:,,,/BrideTor.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\ImagesM");
                    }
                }
            }
            return BaseImagePath;
        }
        /// <summary>
        /// Sets TabInnerImage the same way SetSecondaryImage sets the outer image, but with the _2D
        /// suffix; DisplayImage X gives Name_2D_X.png.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!String.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D" + ".png";
            }
        }

        /// <summary>
        /// Created on first get and cached, so every get returns the same instance until the setter
        /// replaces it. [XmlIgnore] keeps it out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS(param => this.MouseEnter(param));

                }
                return this._mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;
            }
        }

        /// <summary>
        /// Built lazily like MouseEnterCommand. It runs MouseLeave, which ignores its parameter.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS(param => this.MouseLeave(param));

                }
                return this._mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;
            }
        }

        /// <summary>
        /// Acts only when the parameter is a UiGroupCaption; any other value, including null,
        /// leaves both images as they are. The inner image follows DisplayImage and the outer image
        /// follows DisplayImageSecondary, and each falls back to its default name when blank.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption caption)
                    {
                        if(string.IsNullOrWhiteSpace(caption.DisplayImage))
                        {
                            SetPrimaryImage("");
                        }
                        else
                        {
                            SetPrimaryImage(caption.DisplayImage);
                        }

                        if(string.IsNullOrWhiteSpace(caption.DisplayImageSecondary))
                        {
                            SetSecondaryImage("");
                        }
                        else
                        {
                            SetSecondaryImage(caption.DisplayImageSecondary);
                        }


                    }
                }
            }
            catch { }
        }
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
