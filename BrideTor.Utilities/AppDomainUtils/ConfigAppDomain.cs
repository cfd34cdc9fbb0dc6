/*
 * Stores settings for the running process in the current AppDomain's data slots through SetValue
 * and GetValue, and wraps each key in named getter and setter pairs. InitAppDomain seeds the
 * language, the help URL and the product and sub-product folder keys that ApplicationData reads
 * when it builds data paths, so it needs to run before those paths are resolved for the values to
 * apply. IsSmartDocumentation and IsWoodFramingClt compare stored sub-product values with fixed
 * strings, and ApplicationData uses the result to pick a folder key. Reads return a caller-given
 * default when a key is unset, and errors while setting or getting are swallowed.
 */
using System;
using System.Collections.Generic;
using BrideTor.ProgressBar;
using BrideTor.Utilities.WebUtils;

namespace BrideTor.Utilities.AppDomainUtils
{
    /// <summary>
    /// Process-wide settings kept as AppDomain data under string keys; every value is read back as
    /// a string.
    /// </summary>
    public class ConfigAppDomain
    {
        /// <summary>
        /// Reads the LibraryPathFull key, which no setter in this class writes;
        /// SetComponentLibaryPath stores its value under a different key.
        /// </summary>
        public static string GetComponentLibaryPathToMetricOrImperial()    
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.LibraryPathFull", "");
        }

        public static void SetComponentLibaryPath(string path)
        {
            try
            {
                SetValue("PelreLiaRevitBidExtentionsG77.LibraryPath", path);
            }
            catch
            { }
        }

        /// <summary>
        /// Returns what SetComponentLibaryPath stored, or "" when nothing is set.
        /// </summary>
        public static string GetComponentLibaryPath()
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.LibraryPath", "");
        }

        /// <summary>
        /// Uses a separate key from SetComponentLibaryPath, so the two library paths are kept
        /// independently and can differ.
        /// </summary>
        public static void SetComponentLibaryPathDomain(string path)
        {
            try
            {
                SetValue("BrideTor.Domain.LibraryPath", path);
            }
            catch
            { }
        }

        public static string GetComponentLibaryPathDomain()
        {
            try
            {
                return GetValue("BrideTor.Domain.LibraryPath", "");
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// No setter in this class writes this key, and "" is returned when it is unset.
        /// </summary>
        public static string GetComponentDataFolderPathDomain()
        {
            try
            {
                return GetValue("Ac.Domain.DataFolderPath", "");
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// These are static fields rather than constants, so assigning one changes the key that
        /// every later get and set uses.
        /// </summary>
        public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";

        public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
        public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";

        public static void SetValue(string code, string value)
        {
            try
            {
                // Stores the value for the current process; errors are ignored, so a failed set is
                // silent.
                System.AppDomain.CurrentDomain.SetData(code, value);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The default is returned when the key is absent, its value is null or reading throws.
        /// </summary>
        public static string GetValue(string code, string defaultValue)
        {
            try
            {
                // GetData gives null for a key that was never set, and that leads to the default.
                object value = System.AppDomain.CurrentDomain.GetData(code);

                // Any stored object is turned into text with ToString, and a stored "" is returned
                // as "" rather than replaced by the default.
                if (value != null)
                    return value.ToString();

                return defaultValue;
            }
            catch
            {
                
            }

            return defaultValue;

        }

        public static bool IsSmartDocumentation()
        {
            // True when either sub-product key holds exactly "DOCUMENTATION"; the match is
            // case-sensitive.
            if (GetValue("ApplicationData_SubProductG77", "") == "DOCUMENTATION")
            {
                return true;
            }

            if (GetValue("ApplicationData_SubProductG77CLT", "") == "DOCUMENTATION")
            {
                return true;
            }

            return false;
        }

        public static bool IsWoodFramingClt()
        {
            // Only the main sub-product key is checked, for "CLT" or "OAK".
            if (GetValue("ApplicationData_SubProductG77", "") == "CLT")
            {
                return true;
            }

            if (GetValue("ApplicationData_SubProductG77", "") == "OAK")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// If either check is true, ApplicationData.GetFileName reads the StaticFolder sub-product
        /// key instead of the plain one.
        /// </summary>
        public static bool IsWoodFramingCltOrSmartDocumentation()
        {
            if (IsWoodFramingClt())
            {
        
                return true;
            }
                

            if (IsSmartDocumentation())
            {
        
                return true;
            }

            return false;
        }


        /// <summary>
        /// These keys feed the data-folder paths in ApplicationData, so they should be set before
        /// any path is resolved. Errors are ignored, and a failure part-way leaves the later keys
        /// unset.
        /// </summary>
        public static void InitAppDomain(string LocalizationLanguage,
                                  string ApplicationData_ProductG77,
                                  string ApplicationData_SubProductG77,
                                  string HelpURL)

        {
            try
            {
                // SetValue catches its own errors, so each of these keys is attempted; only an
                // exception from Progress.HideCancelButton can skip the ActiveFunction reset.
                SetValue("PelreLiaRevitBidExtentionsG77.LocalizationLanguage", LocalizationLanguage);
                SetValue("PelreLiaRevitBidExtentionsG77.HelpURL", HelpURL);

                // These are the product and sub-product folder overrides read by ApplicationData.
                // A null argument stores null, and readers then fall back to the resource
                // defaults.
                SetValue("ApplicationData_ProductG77", ApplicationData_ProductG77);
                SetValue("ApplicationData_SubProductG77", ApplicationData_SubProductG77);

                Progress.HideCancelButton();

                // Clears the active function so each start begins with none.
                SetValue("PelreLiaRevitBidExtentionsG77.ActiveFunction", "");
            }
            catch (Exception)
            {

            }
        }

        public static void InitAppDomain(string LocalizationLanguage,
                                         string ApplicationData_ProductG77,
                                         string ApplicationData_SubProductG77,
                                         string HelpURL,
                                         string ComponentDisplayName)

        {
            InitAppDomain(LocalizationLanguage,
                          ApplicationData_ProductG77,
                          ApplicationData_SubProductG77,
                          HelpURL);

            // Runs after the base InitAppDomain, which swallows its errors, so the display name is
            // stored even if that init failed.
            SetComponentDisplayName(ComponentDisplayName);
        }

        public static void SetComponentDisplayName(string ComponentDisplayName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG77.ComponentDisplayName", ComponentDisplayName);
        }

        public static void SetComponentName(string componentName)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG77.ComponentName", componentName);
        }

        public static string GetComponentDisplayName()
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.ComponentDisplayName", "");
        }
        /// <summary>
        /// InitAppDomain clears this key to "", so GetActiveFunction returns "" until this is
        /// called again.
        /// </summary>
        public static void SetActiveFunction(string value)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG77.ActiveFunction", value);
        }
        public static string GetActiveFunction()
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.ActiveFunction", "");
        }

        public static string GetComponentName()
        {
            // Falls back to "tools4revit" when no component name is set.
            return GetValue("PelreLiaRevitBidExtentionsG77.ComponentName", "tools4revit");
        }

        public static void SetDisplayVersion(string displayVersion)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG77.DisplayVersion", displayVersion);
        }
        public static string GetDisplayVersion()
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.DisplayVersion", "");
        }

        public static void SetComponentProgramDataForlder(string programDataForlder)
        {
            ConfigAppDomain.SetValue("PelreLiaRevitBidExtentionsG77.ProgramDataForlder", programDataForlder);
        }
        public static string GetComponentProgramDataForlder()
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.ProgramDataForlder", "");
        }


        public static void ShowHelp()
        {
            try
            {
                string helpURL = GetHelpUrl();
                // GetHelpUrl returns "" rather than null when unset, so OpenLink can be called
                // with an empty string.
                if (helpURL != null)
                {
                    HttpLinkLauncher.OpenLink(helpURL);
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// defaultValue applies when the key is unset or was stored as null, for example by
        /// InitAppDomain with a null HelpURL.
        /// </summary>
        public static string GetHelpUrl(string defaultValue = "")
        {
            return GetValue("PelreLiaRevitBidExtentionsG77.HelpURL", defaultValue);
        }

        public static void SetComponentLibraryUnitType(string unitType)
        {
            try
            {
                SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
            }
            catch
            { }
        }

        public static string GetComponentLibraryUnitType()
        {
            try
            {
                return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
            }
            catch
            { }
            return "";
        }

        /// <summary>
        /// Returns "" when the component has no AppGuid parameter, when that value is blank, or
        /// when no help URL is stored under the derived key.
        /// </summary>
        public static string GetHelpAdress(Ac.Products.Component component)
        {
            try
            {
                // The cast assumes Parameters is a List; any other type throws and gives an empty
                // string.
                var featureName = ((List<Ac.Products.Parameter>)component.Parameters).Find(x => x.Key == "AppGuid");
                if (featureName is not null && !string.IsNullOrWhiteSpace(featureName.Value))
                {
                    // The help link key is the AppGuid value followed by "HelpUrl".
                    var value = GetValue(featureName.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return value;
                    }
                }
            }
            catch
            { }

            return string.Empty;
        }


        public static void SetDesiredLanguage(string twoLetterIsoLanguage)
        {
            // Null or blank input is stored as "en".
            if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            {
                twoLetterIsoLanguage = "en";
            }

            SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
        }

        /// <summary>
        /// The default matches the "en" that SetDesiredLanguage stores for blank input, so unset
        /// and blank read the same.
        /// </summary>
        public static string GetDesiredLanguage(string defaultValue = "en")
        {
            return GetValue(DesiredLanguageDomainKey, defaultValue);
        }

        /// <summary>
        /// The caller chooses the fallback used when no vendor value is set.
        /// </summary>
        public static string GetDockVendorDomainValue(string defaultValue)
        {
            return GetValue(SmartDockVendorDomainKey, defaultValue);
        }

        public static string GetPanelNameBySmartDock()
        {
            // Falls back to "TOOLS 4 BIM" when no panel name is set.
            return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
        }



    }

}
