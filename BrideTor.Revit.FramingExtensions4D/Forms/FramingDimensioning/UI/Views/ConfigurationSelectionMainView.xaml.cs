/*
 * Shows a configuration selection dialog whose view model closes it through its Close event,
 * passing the dialog result. The subscription is removed on either closing path.
 */
using System.ComponentModel;
using System.Windows;
using BrideTor.Common.UI.ViewInitialization;
using BrideTor.Common.UI.ViewInitialization.ViewInitiliazers;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrideTor.Wpf.Preload;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSelectionMainView
    {
        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel) : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSelectionMainView(ViewModelBaseForDetails viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            
            Closing += ViewClosing;
        }

        /// <summary>
        /// Both handlers cast DataContext to ConfigurationSelectionMainViewModel, so any other view
        /// model type throws InvalidCastException.
        /// </summary>
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
        }
        
        private void CloseView(bool result)
        {
            ((ConfigurationSelectionMainViewModel)DataContext).Close -= CloseView;
            // DialogResult can only be set on a window opened with ShowDialog; otherwise WPF
            // throws InvalidOperationException.
            DialogResult = result;
            Close();
        }
    }
}
