namespace BrideTor.DataAnalytics
{
    /// <summary>
    /// One telemetry event; the preloader creates one to load this library.
    /// </summary>
    public class TelemetryEvent
    {
        public static TelemetryEvent Create(string name, string category, int value)
        {
            return new TelemetryEvent();
        }
    }
}
