/*
 * Resolves a key by trying the given assembly's table first and then this assembly's, in the
 * culture taken from ConfigAppDomain. When neither table has the key, it falls back to the default
 * value or to the key itself. Tables are built once per assembly and cached. An assembly without
 * the embedded resource is cached as null, so later lookups skip it.
 */
using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BrideTor.Utilities.AppDomainUtils;

namespace Ac.Mui
{
    /// <summary>
    /// Looks up localized text in string tables. An assembly's table is the embedded resource
    /// "&lt;AssemblyName&gt;.Properties.Resources.resources"; the suite's table is this assembly's.
    /// Text comes in ConfigAppDomain's desired language, falling back to the English (neutral) table.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<Assembly, ResourceManager> _tables = new ConcurrentDictionary<Assembly, ResourceManager>();

        public static string GetString(string key) => GetString(key, null);

        public static string GetString(string key, string defaultValue) => GetString(null, key, defaultValue);

        public static string GetString(Assembly assembly, string mlCode, string defaultValue)
        {
            var culture = GetCulture();
            // With a null assembly, as from the two shorter overloads, the first lookup gives null
            // and only this assembly's table is searched.
            var text = Lookup(assembly, mlCode, culture) ?? Lookup(typeof(Localization).Assembly, mlCode, culture);
            // A null or empty default gives back the key, so a missing text shows its key rather
            // than nothing.
            return text ?? (string.IsNullOrEmpty(defaultValue) ? mlCode : defaultValue);
        }

        public static string GetString(Assembly assembly, string name, object[] arguments)
        {
            // When no entry exists, the key itself becomes the format text.
            return string.Format(GetString(assembly, name, (string)null), arguments);
        }

        public static void SetControlsText(Control container)
        {
            // The control's Name is the key and its current Text is the default, so a control
            // without an entry keeps its designer text; children are handled depth first.
            container.Text = GetString(container.Name, container.Text);
            foreach (Control control in container.Controls)
            {
                SetControlsText(control);
            }
        }

        private static string Lookup(Assembly assembly, string key, CultureInfo culture)
        {
            var table = assembly == null ? null : _tables.GetOrAdd(assembly, CreateTable);
            return table?.GetString(key, culture);
        }

        private static ResourceManager CreateTable(Assembly assembly)
        {
            var baseName = assembly.GetName().Name + ".Properties.Resources";
            // Checking the manifest first stops a ResourceManager from being made for an assembly
            // without the resource, since such a manager throws MissingManifestResourceException
            // on lookup.
            return System.Array.IndexOf(assembly.GetManifestResourceNames(), baseName + ".resources") < 0 ? null : new ResourceManager(baseName, assembly);
        }

        private static CultureInfo GetCulture()
        {
            try
            {
                return CultureInfo.GetCultureInfo(ConfigAppDomain.GetDesiredLanguage());
            }
            catch (CultureNotFoundException)
            {
                // An unknown language name falls back to the invariant culture, which reads the
                // neutral table.
                return CultureInfo.InvariantCulture;
            }
        }
    }
}
