using System.Diagnostics;

namespace BrideTor.Utilities.WebUtils
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Hands the address to the system, which opens it in the default browser.
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
