namespace BrideTor.Utilities.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("BrideTor.Utilities.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static string ApplicationData_ProductG77 => ResourceManager.GetString("ApplicationData_ProductG77");

        internal static string ApplicationData_SubProductG77 => ResourceManager.GetString("ApplicationData_SubProductG77");
    }
}
