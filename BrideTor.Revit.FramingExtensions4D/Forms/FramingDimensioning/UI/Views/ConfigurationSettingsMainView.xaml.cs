/*
 * Shows the configuration settings dialog. A close requested by the view model keeps its result.
 * Any other close, such as from the title bar, tells the view model not to save and returns false.
 */
using System.ComponentModel;
using System.Windows;
using BrideTor.Common.UI.ViewInitialization;
using BrideTor.Common.UI.ViewInitialization.ViewInitiliazers;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;

namespace BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Views
{
    public partial class ConfigurationSettingsMainView
    {
        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel) : this(viewModel, new EmptyViewInitializer())
        {
        }

        public ConfigurationSettingsMainView(ConfigurationSettingsMainViewModel viewModel, IViewInitializer viewInitializer)
        {
            InitializeComponent();
            
            viewInitializer.InitializeView(this);
            DataContext = viewModel;
            viewModel.Close += CloseView;
            
            Closing += ViewClosing;
        }

        private void ViewClosing(object sender, CancelEventArgs e)
        {
            // CloseView also removes this handler, so a close started by the view model never
            // reaches the discard step below.
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            ((ConfigurationSettingsMainViewModel)DataContext).CloseView(shouldSave:false);
            DialogResult=false;
            // Clearing DataContext unbinds the controls once the view model has been told to close
            // without saving.
            DataContext = null;
        }

        private void CloseView(bool result)
        {
            Closing -= ViewClosing;
            ((ConfigurationSettingsMainViewModel)DataContext).Close -= CloseView;
            DialogResult=result;
            Close();
        }
    }
}
