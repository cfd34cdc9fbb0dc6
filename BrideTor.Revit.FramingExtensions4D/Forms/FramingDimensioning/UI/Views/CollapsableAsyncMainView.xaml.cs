/*
 * Lets a window switch between a narrow strip and the width it settled at after its first real
 * resize. The constructor wires the size and source events. The first qualifying size change
 * records that width and fixes the width so that only the height follows the content. It also
 * applies a collapse that SetStartAsCollapsed asked for earlier. Once the native handle exists,
 * the corners are set not to round and the minimize and maximize buttons are hidden. The
 * template's collapse button then swaps width, title and arrow icon on each click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrideTor.Wpf.Preload;
using BrideTor.Wpf.Styles.Controls;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class CollapsableAsyncMainView:Window
    {
        /// <summary>
        /// Width of the collapsed strip in device-independent units; IsCollapsed and the click
        /// handler compare the window width against it.
        /// </summary>
        private double _widthCollapsed = 59;
        /// <summary>
        /// Stays zero until the first size change whose previous width is nonzero. After that it
        /// marks start-up sizing as done and holds the width restored on expand.
        /// </summary>
        private double _widthOnStart;
        /// <summary>
        /// Set by SetStartAsCollapsed so that OnWindowSizeChanged collapses the window once the
        /// start width is known.
        /// </summary>
        private bool _startCollapsed = false;
        private string _title = string.Empty;

        public CollapsableAsyncMainView(AsyncMainViewModel viewModel, string title = null)
        {
            _title=title;
            Preloader.Load();
            InitializeComponent();
            DataContext = viewModel;
            SizeChanged += OnWindowSizeChanged;
            SourceInitialized += OnSourceInitialized;
        }

        /// <summary>
        /// Runs when base.OnSourceInitialized raises SourceInitialized, so the window handle is
        /// already valid here.
        /// </summary>
        private void OnSourceInitialized(object sender, EventArgs e)
        {
            var hwnd = new WindowInteropHelper(this).Handle;
            SetWindowSharpCorners(hwnd);
        }

        private enum DwmWindowCornerPreference
        {
            DWMWCP_DEFAULT = 0, DWMWCP_DONOTROUND = 1, DWMWCP_ROUND = 2, DWMWCP_ROUNDSMALL = 3
        }

        [System.Runtime.InteropServices.DllImport("dwmapi.dll")]
        private static extern int DwmSetWindowAttribute(nint hwnd, int attr, ref DwmWindowCornerPreference data, int dataSize);

        private void SetWindowSharpCorners(nint hwnd)
        {
            var cornerPreference = DwmWindowCornerPreference.DWMWCP_DONOTROUND;
            // The returned HRESULT is discarded, so a failed call leaves the system's default
            // corners in place.
            _ = DwmSetWindowAttribute(hwnd, 33, ref cornerPreference, sizeof(DwmWindowCornerPreference));
        }

        private void OnCloseClick(object sender, RoutedEventArgs e)
        {
            // The close button lives in the window template, so its TemplatedParent is this
            // window.
            var window=(Window)((FrameworkElement)sender).TemplatedParent;
            window.Close();
        }
        
        protected void OnWindowSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var newWidth = e.NewSize.Width;
            var oldWidth = e.PreviousSize.Width;
            // Example: the first change, from 0 to 800, returns because the old width is 0. A
            // later change from 800 to 820 records 820, and every change after that returns here.
            if (_widthOnStart != 0 || oldWidth == 0)
                return;

            _widthOnStart = newWidth;
            // From here the width stays fixed and only the height tracks the content.
            SizeToContent=SizeToContent.Height;
            Width =newWidth;

            if (!_startCollapsed)
                return;
            
            SetStartAsCollapsed();
            _startCollapsed = false;
        }

        public override void OnApplyTemplate()
        {
            // The button is looked up by name in the applied template; a template without it gets
            // no click handler.
            var buttonCollapse = GetTemplateChild("btnCollapse");
            if (buttonCollapse != null)
                ((Button)buttonCollapse).Click += btnCollapseClick;
            
            base.OnApplyTemplate();
        }

        public void SetStartAsCollapsed()
        {
            _startCollapsed = true;
            
            var buttonCollapse = GetTemplateChild("btnCollapse");
            Width = _widthCollapsed;

            if (buttonCollapse == null) 
                return;
            
            var image = ((Button) buttonCollapse).Content as XamlImage;
            // The icon template is looked up dynamically by resource key; if the content is not a
            // XamlImage, nothing changes.
            image?.SetResourceReference(TemplateProperty,"Icon_ArrowsRight");
        }

        public bool IsCollapsed()
        {
            // Uses a one-unit tolerance, so a width of 59.4 still counts as collapsed.
            return Math.Abs(Width - _widthCollapsed) < 1;
        }

        private void btnCollapseClick(object sender, RoutedEventArgs e)
        {
            if (Width == _widthCollapsed)
            {
                Width = _widthOnStart;
                var image = ((Button) sender).Content as XamlImage;
                image?.SetResourceReference(TemplateProperty,"Icon_ArrowsLeft");
                Title=_title;
            }
            else
            {
                Width = _widthCollapsed;
                var image = ((Button) sender).Content as XamlImage;
                image?.SetResourceReference(TemplateProperty,"Icon_ArrowsRight");
                // The title is cleared while collapsed and restored from _title on expand.
                Title="";
            }
        }

        protected override void OnSourceInitialized(EventArgs e) {
            base.OnSourceInitialized(e);
            this.HideMinimizeAndMaximizeButtons();
        }

    }
}
