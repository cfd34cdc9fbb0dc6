namespace BrideTor.Revit.FramingExtensions4D.Classes.Utils;

using System.Globalization;
using System.IO;
using Ac.Mui;
using BrideTor.Utilities.AppDomainUtils;

/// <summary>
/// Text from this assembly's string table, in the language in use.
/// </summary>
public static class FramingLocalizationUtils
{
    /// <summary>
    /// A key missing from the table gives defaultValue, or the key itself when that is empty.
    /// </summary>
    public static string GetString(string key, string defaultValue)
    {
        return Localization.GetString(typeof(FramingLocalizationUtils).Assembly, key, defaultValue);
    }
}

/// <summary>
/// Names of pictures that hold text: each language other than English has its own file.
/// </summary>
public static class LocalizedFileNameProvider
{
    /// <summary>
    /// English keeps the name; another language adds its two-letter code before the extension,
    /// e.g. "Tab_2D_X.png" becomes "Tab_2D_X_de.png" in German.
    /// </summary>
    public static string GetLocalizedFileName(string fileName)
    {
        var language = ConfigAppDomain.GetDesiredLanguage().ToLower(CultureInfo.InvariantCulture);
        if (language == "en")
            return fileName;
        return Path.GetFileNameWithoutExtension(fileName) + "_" + language + Path.GetExtension(fileName);
    }
}
