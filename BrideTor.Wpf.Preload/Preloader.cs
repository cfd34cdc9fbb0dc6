/*
 * Constructs one throwaway object from each of several WPF libraries and makes one analytics call,
 * so the runtime loads those assemblies when Load runs rather than at first real use.
 */
using BrideTor.HelpWindow.ToolTipModlessWindow;
using BrideTor.Microsoft.Xaml.Behaviors.Media;
using BrideTor.TreeListViewControl.TreeListViewCustom;
using BrideTor.Wpf.Extensions;
using BrideTor.Wpf.Styles;
using BrideTor.Wpf.Controls;
using BrideTor.Wpf.Common;
using BrideTor.DataAnalytics;
using Ac.WpfControls;

namespace BrideTor.Wpf.Preload
{
    public static class Preloader
    {
        public static void Load()
        {
            // Full names are needed because two imported namespaces both declare WpfStylesPreload.
            new BrideTor.Wpf.Extensions.WpfStylesPreload();
            new BrideTor.Wpf.Styles.WpfStylesPreload();
            new BrideTor.Wpf.Controls.Preload();
            new BrideTor.Wpf.Common.Preload();
            new IntegerUpDown();
            new TextChangedBehavior();
            new HelpItem();
            new PlaySoundAction();
            // The returned event is discarded.
            TelemetryEvent.Create("dummy", "dummy", 1);
        }
    }
}
