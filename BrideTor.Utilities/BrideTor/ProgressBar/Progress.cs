namespace BrideTor.ProgressBar
{
    public static class Progress
    {
        /// <summary>
        /// False once HideCancelButton has run: progress windows then show no cancel button.
        /// </summary>
        public static bool CancelButtonVisible { get; private set; } = true;

        public static void HideCancelButton()
        {
            CancelButtonVisible = false;
        }
    }
}
