namespace BrideTor.Revit.FramingExtensions4D.Resources.ML;

using BrideTor.Revit.FramingExtensions4D.Classes.Utils;

/// <summary>
/// Text of the Smart Assemblies commands, from this assembly's string table.
/// </summary>
public static class SmartAssembliesML
{
    public static string GetString(string key) => FramingLocalizationUtils.GetString(key, "");
}

/// <summary>
/// Keys of the Smart Assemblies texts.
/// </summary>
public static class SmartAssemblies
{
    /// <summary>
    /// A format text: {0} is the view name that could not be set.
    /// </summary>
    public const string warnSettingAssemblyViewNameFailed = nameof(warnSettingAssemblyViewNameFailed);
}
