/*
 * Shows the dimension configuration dialog. The view model's Load runs once the window has loaded.
 * A close the view model requests keeps its result, and any other close discards changes and
 * returns false.
 */
using System.ComponentModel;
using System.Windows;
using BrideTor.Common.UI.ViewInitialization;
using BrideTor.Common.UI.ViewInitialization.ViewInitiliazers;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrideTor.Wpf.Preload;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class DimensionConfigurationMainView
    {
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel) : this(
            viewModel, new EmptyViewInitializer()) { }
        
        public DimensionConfigurationMainView(DimensionConfigurationMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            Preloader.Load();
            InitializeComponent();
            
            viewInitializer.InitializeView(this);
            
            DataContext = viewModel;
            // Load waits for Loaded so that it runs after the controls are built and bound.
            Loaded += Load;
            
            viewModel.Close += CloseView;
            Closing += ViewClosing;
        }
        
        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // CloseView also removes this handler, so only closes started outside the view model
            // take the discard path.
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            ((DimensionConfigurationMainViewModel)DataContext).CloseView(shouldSave:false);
            DialogResult=false;
            DataContext = null;
        }
        
        private void CloseView(bool result)
        {
            Closing -= ViewClosing;
            ((DimensionConfigurationMainViewModel)DataContext).Close -= CloseView;
            DialogResult=result;
            Close();
        }

        private void Load(object sender, System.EventArgs args)
        {
            // Unsubscribing first means the view model's Load is called once, even if WPF raises
            // Loaded again.
            Loaded -= Load;
            ((DimensionConfigurationMainViewModel)DataContext).Load();
        }
    }
}
