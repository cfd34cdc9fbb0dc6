/*
 * Exercises the dimensioning configuration dialog's view model end to end. Load fills Settings
 * with defaults and shares that object with the tree window. CloseView raises Close with its save
 * flag and writes a settings file only when the flag is true. A fresh view model then reads the
 * saved change back.
 */
using System.Collections.Generic;
using System.IO;
using BrideTor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.ViewModels;
using BrideTor.Revit.FramingExtensions4D.Forms.SmartAssemblies.DimensioningConfig;
using Xunit;

namespace BrideTor.Tests
{
    public class DimensionDialogTests
    {
        /// <summary>
        /// Searches every subfolder, so a save anywhere below the redirected data folder is
        /// counted.
        /// </summary>
        private static string[] SavedFiles(TempAppData appData) =>
            Directory.GetFiles(appData.Root, "*", SearchOption.AllDirectories);

        [Fact]
        public void DimensionConfiguration_LoadsDefaults_SavesOnlyOnCloseWithSave_AndReportsTheResult()
        {
            // Created before the dialog so that any save lands in the temporary folder. Disposing
            // it restores the environment variable and deletes the folder.
            using var appData = new TempAppData();
            var results = new List<bool>();
            var dialog = new DimensionConfigurationMainViewModel();
            // Each raise of Close passes the save flag, and the list keeps the flags in raise
            // order.
            dialog.Close += results.Add;

            dialog.Load();
            var defaults = new SmartAssembliesSettingsVM();
            Assert.Equal(defaults.JoinOpeningsInOneLine, dialog.Settings.JoinOpeningsInOneLine);
            Assert.Same(dialog.Settings, dialog.TreeWindow.SAS);

            dialog.Settings.JoinOpeningsInOneLine = !defaults.JoinOpeningsInOneLine;
            dialog.CloseView(shouldSave: false);
            Assert.Empty(SavedFiles(appData));

            dialog.CloseView(shouldSave: true);
            Assert.Single(SavedFiles(appData));
            // The first close passed false and the second passed true, so exactly two raises
            // happened.
            Assert.Equal(new[] { false, true }, results);

            var reopened = new DimensionConfigurationMainViewModel();
            reopened.Load();
            // A new instance can see the flipped value only through the file that the second close
            // wrote.
            Assert.Equal(!defaults.JoinOpeningsInOneLine, reopened.Settings.JoinOpeningsInOneLine);
        }
    }
}
