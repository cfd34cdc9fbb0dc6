/*
 * Forwards string lookups and control-text setup to the Ac.Mui Localization class, passing which
 * assembly's resources to use.
 */
using Ac.Mui;
using System.Windows.Forms;

namespace BrideTor.SmartBrowser.Mui
{
    public static class SmartBrowserMui
    {
        /// <summary>
        /// Looks the code up in this assembly's resources; NoInlining keeps this method as its own
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") => Localization.GetString(System.Reflection.Assembly.GetExecutingAssembly(), mlCode, defaultValue);

        /// <summary>
        /// Reads from the calling assembly instead; inlining this method would change which
        /// assembly counts as the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(string name, object[] arguments) => Localization.GetString(System.Reflection.Assembly.GetCallingAssembly(), name, arguments);

        public static void SetControlsText(Control container) => Localization.SetControlsText(container);
    }

    public class SmartBrowserMuiHack
    {
        public SmartBrowserMuiHack()
        {
        }
    }
}
