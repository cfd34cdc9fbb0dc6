/*
 * Builds per-user file and folder paths under the roaming application data folder (or the local
 * one, for GetFileNameInUserLocal) from a product folder and an optional sub-product folder. The
 * folder names start as resource defaults and are overridden by ConfigAppDomain keys, so those
 * keys must be stored before paths are resolved for the overrides to apply. The path methods
 * create missing folders one level at a time, then apply a FileExistsAction to any file already at
 * the target: keep it, delete it, or move to an indexed name. The XML helpers resolve names
 * through these methods before calling Serializer, and the remaining members probe write access
 * and maintain the host's library path list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.IO;
using System.Windows.Forms;
using System.Collections;

using System.Xml.Serialization;
using BrideTor.Utilities.SerializationUtils;
using BrideTor.Utilities.FileUtils;
using Autodesk.Revit.UI;
using BrideTor.Utilities.Properties;

namespace BrideTor.Utilities.AppDomainUtils
{
    /// <summary>
    /// Resolves per-user file and folder paths under the roaming or local application data folder,
    /// creating missing folders and handling files that already exist.
    /// </summary>
    public class ApplicationData
    {
        /// <summary>
        /// A true flag maps to FileExistsAction.Delete and false maps to None, so false returns the
        /// path of an existing file untouched and the caller can read or overwrite it.
        /// </summary>
        public static string GetFileName(string FileName, bool DeleteIfExist)
        {
            return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// Uses the same flag mapping as GetFileName, but the file goes straight into the product
        /// folder through GetFileNameInToolsFolder, with no PrepareFileName step.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
        {
            return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
        }

        /// <summary>
        /// The product and sub-product folder names come from the resources unless overridden in
        /// the AppDomain; the _HACK key, when set, overrides the sub-product folder again.
        /// </summary>
        public static string GetApplicationDataAndToolFolder()
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            string sSubProductFolder = Resources.ApplicationData_SubProductG77;

            // The key overrides the resource default only when it is present in the AppDomain
            // data; a stored empty string is returned as it is and does not fall back to the
            // default.
            string sProductFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);
            // Each lookup uses the previous result as its default, so a later key wins only when
            // it is set. Example: resource sub-product "S", ApplicationData_SubProductG77 set to
            // "CLT" and _HACK unset gives "CLT"; setting _HACK to "X" then gives "X".
            sSubProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG77", sSubProductFolder);
            sSubProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG77_HACK", sSubProductFolder);

            string toolsFolder = Path.Combine(sProductFolder, sSubProductFolder);

            #endregion

            // Path.Combine drops everything before a rooted argument, so an override holding an
            // absolute path replaces the application data root entirely; nothing is created or
            // checked here.
            return Path.Combine(sApplicationData, toolsFolder);
        }

        /// <summary>
        /// Joins folderName under the tools folder and by default creates it.
        /// </summary>
        public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
        {
            // Reuses the full override chain of the parameterless overload, so the subfolder lands
            // wherever the _HACK key points when that key is set.
            string appDataTotalFolder = GetApplicationDataAndToolFolder();
            // folderName is joined with Path.Combine, so it may hold several levels, and the whole
            // path is handed to the create call at once.
            appDataTotalFolder = Path.Combine(appDataTotalFolder, folderName);
            // With createIfNotExist false the path is returned whether or not the folder exists,
            // and a caller that skips creation has to check the folder itself.
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(appDataTotalFolder))
                InputOutputUtilities.CreateDirectory(appDataTotalFolder);

            return appDataTotalFolder;
        }

        /// <summary>
        /// Here toolName replaces the configured sub-product folder and the folder is created only
        /// when asked.
        /// </summary>
        public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            string sProductFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);
            // No sub-product key and no _HACK override is read here; toolName replaces the
            // sub-product folder outright. Example: product "P" and toolName "Tool" give
            // ApplicationData\P\Tool.
            string sSubProductFolder = toolName;

            string toolsFolder = Path.Combine(sProductFolder, sSubProductFolder);

            #endregion

            string totalPath = Path.Combine(sApplicationData, toolsFolder);

            // The default is false, the opposite of GetFolderInApplicationDataAndToolFolder, so
            // the folder exists afterwards only when the caller asks for it.
            if (createIfNotExist && !InputOutputUtilities.DirectoryExists(totalPath))
            {
                InputOutputUtilities.CreateDirectory(totalPath);
            }

            return totalPath;
        }

        //Disadvantage: If you want full access to a directory, you need to grant peruser permissions in each user's own Documents and Settings folder.
        public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
        {
            // Builds the path only; nothing is created or checked.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), t4rName, toolWithVersionName);
        }

        /// <summary>
        /// Returns the product folder only, with the same AppDomain override of the resource
        /// default as the other path methods; nothing is created or checked.
        /// </summary>
        public static string GetApplicationData()
        {
            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            string sProductFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);

            return Path.Combine(sApplicationData, sProductFolder);
        }

        public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
        {
            // The name is passed through PrepareFileName before it is combined with any folder.
            FileName = StringUtils.PrepareFileName(FileName);
            #region LOCAL_SETTINGS_TEST_AND_RELEASE

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            string sSubProductFolderDefault = Resources.ApplicationData_SubProductG77;
            string sProductFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);
            string sSubProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG77", sSubProductFolderDefault);

            // For these product kinds the static-folder key takes over, yet the _HACK key below
            // still wins over it.
            if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
            {
                // Falls back to the resource default, not to the ApplicationData_SubProductG77
                // value read above. Example: with the sub-product set to "CLT" and the
                // StaticFolder key unset, the result is the resource sub-product folder, not
                // "CLT".
                sSubProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG77StaticFolder", sSubProductFolderDefault);
            }

            sSubProductFolder = ConfigAppDomain.GetValue("ApplicationData_SubProductG77_HACK", sSubProductFolder);

            // Everything up to here is relative to the application data folder; the absolute root
            // is added only after the file name has been split off.
            string sToolsFolder = Path.Combine(sProductFolder, sSubProductFolder);

            #endregion

            // FileName may hold its own subfolders; joining first and splitting again moves them
            // into the folder part so they get created below.
            string fullPath = Path.Combine(sToolsFolder, FileName);

            // Example: tools folder "P\S" and FileName "sub\a.xml" give fullPath "P\S\sub\a.xml",
            // strFileName "a.xml" and a new sToolsFolder "P\S\sub".
            string strFileName = Path.GetFileName(fullPath);

            sToolsFolder = Path.GetDirectoryName(fullPath);

            string folderFullDynamicPath = Path.Combine(sApplicationData, sToolsFolder);

            // The full folder is checked once, and the walk below runs only when it is missing,
            // skipping any level that already exists. Example: with P present, "P\S\sub" creates
            // P\S and then P\S\sub.
            if (!Directory.Exists(folderFullDynamicPath))
            {
                // Each level is created in turn under the application data folder, which assumes
                // backslash separators in the relative path.
                string[] parts = sToolsFolder.Split('\\');
                // Starts at the application data root, which is neither checked nor created.
                string strTempString = sApplicationData;
                foreach (string strPart in parts)
                {
                    strTempString = Path.Combine(strTempString, strPart);
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            // Joined with a literal backslash; when no file exists, this value is returned
            // whatever the action.
            string sTargetPath = folderFullDynamicPath + "\\" + strFileName;
            if (File.Exists(sTargetPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        // After the delete the original path is returned, now free for the caller
                        // to write.
                        InputOutputUtilities.DeleteFile(sTargetPath);
                        break;
                    // Tries to delete first; only if deletion throws, such as when the file is
                    // locked, is a free indexed name searched for.
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sTargetPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                // The index goes between name and extension: "a.xml" becomes
                                // "a1.xml", then "a2.xml", until no file has that name. Only the
                                // name part of FileName is kept; a subfolder in it is already in
                                // folderFullDynamicPath.
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                sTargetPath = Path.Combine(folderFullDynamicPath, newFileName);
                                // The counter has no upper bound; the loop ends at the first index
                                // whose file is absent.
                                i++;
                            } while (File.Exists(sTargetPath));
                        }
                        break;
                    // AddIndex never deletes: with a.xml and a1.xml present it moves on to a2.xml
                    // and leaves both existing files in place.
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                sTargetPath = Path.Combine(folderFullDynamicPath, newFileName);
                                i++;
                            } while (File.Exists(sTargetPath));
                        }
                        break;
                    // None and any undefined value fall through, so the returned path still points
                    // at the existing file.
                    default:
                        break;
                }
            }

            return sTargetPath;
        }

        /// <summary>
        /// Uses the local (non-roaming) application data folder; only Delete is honoured, every
        /// other action returns the existing path unchanged.
        /// </summary>
        public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE

            // Only the root differs from the roaming methods, and no AppDomain product keys are
            // read; the whole relative path comes from Folder.
            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

            #endregion

            // Folder is relative to the local root and is used as given, without PrepareFileName.
            string folderFullPath = Path.Combine(sApplicationData, Folder);
            if (!Directory.Exists(folderFullPath))
            {
                // Example: Folder "P\T" creates LocalApplicationData\P and then
                // LocalApplicationData\P\T, each only if it is absent.
                string[] parts = Folder.Split('\\');
                string strTempString = sApplicationData;
                for (int i = 0; i < parts.Length; i++)
                {
                    strTempString += "\\" + parts[i];
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            // Only Folder is created above, so any subfolder inside FileName must already exist
            // before the file is written.
            string sTargetPath = Path.Combine(folderFullPath, FileName);
            if (File.Exists(sTargetPath))
            {
                if (fileExistsAction == FileExistsAction.Delete)
                    InputOutputUtilities.DeleteFile(sTargetPath);
            }

            return sTargetPath;
        }

        /// <summary>
        /// The path is built by plain concatenation with a backslash, so Folder must not end in
        /// one.
        /// </summary>
        public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is used as the base as given; no application data root is added in this
            // method.
            string folderFullPath = Folder;

            // The check covers the directory part of Folder plus FileName. Example: Folder "Root"
            // and FileName "x\a.xml" check "Root\x".
            if (!Directory.Exists(Path.GetDirectoryName(folderFullPath + "\\" + FileName)))
            {
                // Creates Folder itself, then any subfolders given inside FileName; the last part
                // of FileName is the file and is skipped.
                if (!string.IsNullOrEmpty(Folder))
                    Directory.CreateDirectory(Folder);

                string[] parts = FileName.Split('\\');
                string strTempString = Folder;
                // Example: FileName "x\y\a.xml" splits into x, y and a.xml, so the loop creates
                // Root\x and then Root\x\y.
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    strTempString += "\\" + parts[i];
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            // Uses the same literal backslash join as the check above, so the returned path keeps
            // any subfolders given in FileName.
            string sTargetPath = folderFullPath + "\\" + FileName;
            if (File.Exists(sTargetPath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sTargetPath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sTargetPath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                // GetDirectoryName of the current target keeps FileName's
                                // subfolders, so "x\a.xml" becomes Root\x\a1.xml, next to the
                                // original.
                                sTargetPath = Path.Combine(Path.GetDirectoryName(sTargetPath), newFileName);
                                i++;
                            } while (File.Exists(sTargetPath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                sTargetPath = Path.Combine(Path.GetDirectoryName(sTargetPath), newFileName);
                                i++;
                            } while (File.Exists(sTargetPath));
                        }
                        break;
                    default:
                        break;
                }

            }

            return sTargetPath;
        }

        /// <summary>
        /// Returns only the product folder name, not a path, with the same override of the resource
        /// default as the path methods.
        /// </summary>
        public static string GetToolNameFolderName()
        {
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            return ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);
        }

        /// <summary>
        /// fileExistsAction has no effect here; the folder chain is created and its path returned.
        /// </summary>
        public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
        {
            // Folder is the base here; nothing from the application data folder is added.
            string folderTotalPath = Path.Combine(Folder, FolderName);
            if (!Directory.Exists(folderTotalPath))
            {
                // Example: Folder "Root" and FolderName "a\b" create Root\a and then Root\a\b,
                // each only if it is absent.
                string[] parts = FolderName.Split('\\');
                string strTempString = Folder;
                for (int i = 0; i < parts.Length; i++)
                {
                    strTempString += "\\" + parts[i];
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            return folderTotalPath;
        }

        /// <summary>
        /// Files here go directly in the product folder, without the sub-product folder.
        /// </summary>
        public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sProductFolderDefault = Resources.ApplicationData_ProductG77;
            string sProductFolder = ConfigAppDomain.GetValue("ApplicationData_ProductG77", sProductFolderDefault);
            #endregion

            // Unlike GetFileName, no sub-product folder and no _HACK override are involved; only
            // the product key is read.
            string sApplicationDataProductFolder = Path.Combine(sApplicationData, sProductFolder);
            if (!Directory.Exists(sApplicationDataProductFolder))
            {
                // The product folder name may itself hold backslash-separated levels, and each one
                // is created in turn.
                string[] parts = sProductFolder.Split('\\');
                string strTempString = sApplicationData;
                for (int i = 0; i < parts.Length; i++)
                {
                    strTempString += "\\" + parts[i];
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            // FileName is appended as given, with no PrepareFileName step and no creation of any
            // subfolders it contains.
            string sFilePath = sApplicationDataProductFolder + "\\" + FileName;
            if (File.Exists(sFilePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sFilePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sFilePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                // Indexed names use the directory of the current path, so a
                                // subfolder in FileName is kept. Example: a locked "a.xml" in P
                                // gives P\a1.xml.
                                sFilePath = Path.Combine(Path.GetDirectoryName(sFilePath), newFileName);
                                i++;
                            } while (File.Exists(sFilePath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                sFilePath = Path.Combine(Path.GetDirectoryName(sFilePath), newFileName);
                                i++;
                            } while (File.Exists(sFilePath));
                        }
                        break;
                    default:
                        break;
                }
            }

            return sFilePath;
        }

        /// <summary>
        /// Resolving through GetFileName also applies PrepareFileName and creates the configured
        /// folder chain before the write.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName)
        {
            // Any existing file is deleted first so the serializer writes a new one.
            string sPath = GetFileName(sFileName, true);

            Serializer.SerializeXml(oSerializationObject, sPath);
        }

        /// <summary>
        /// The folders come from the arguments instead of the AppDomain settings, and sFileName
        /// skips PrepareFileName and goes straight to GetFullPath.
        /// </summary>
        public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder, string subProductFolder)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE
            string sToolsFolder = Path.Combine(productFolder, subProductFolder);

            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            #endregion

            string fullPath = Path.Combine(sApplicationData, sToolsFolder);
            if (!Directory.Exists(fullPath))
            {
                // Example: product "P" and sub-product "S" create ApplicationData\P and then
                // ApplicationData\P\S when they are missing.
                string[] parts = sToolsFolder.Split('\\');
                string strTempString = sApplicationData;
                for (int i = 0; i < parts.Length; i++)
                {
                    strTempString += "\\" + parts[i];
                    if (!Directory.Exists(strTempString))
                    {
                        Directory.CreateDirectory(strTempString);
                    }
                }
            }

            // The target folder exists by now, so Delete only needs to clear an old file.
            string sPath = GetFullPath(fullPath, sFileName, FileExistsAction.Delete);
            Serializer.SerializeXml(oSerializationObject, sPath);
        }

        /// <summary>
        /// Resolves the name with the same PrepareFileName and folder rules as SerializeXml(object,
        /// string), so it targets the file that overload writes.
        /// </summary>
        public static void DeleteFile(string sFileName)
        {
            InputOutputUtilities.DeleteFile(GetFileName(sFileName, true));
        }

        /// <summary>
        /// Reads the path that SerializeXml(object, string) writes, since both resolve the name
        /// through GetFileName; resolving creates the folder chain even when the file then turns
        /// out to be missing.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName)
        {
            // A missing file gives null instead of an exception; deserialization errors still
            // propagate.
            string sPath = GetFileName(sFileName, false);
            if (File.Exists(sPath))
            {
                // The fourth argument is the flag that DeserializeXmlFromPath exposes as
                // useCanDeserializeToCheck, and it is off here.
                return Serializer.DeserializeXml(oSerializationClass, sPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Uses FileExistsAction.None, so nothing is deleted or created, and a missing folder
        /// simply leads to null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder, string subProductFolder)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE
            string sToolsFolder = Path.Combine(productFolder, subProductFolder);

            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sToolsFolder), sFileName, FileExistsAction.None);
            #endregion
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Builds the same path that the folder overload of DeserializeXml reads; neither the file
        /// nor the folder has to exist.
        /// </summary>
        public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE
            string sToolsFolder = Path.Combine(productFolder, subProductFolder);

            string fullPath = GetFullPath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sToolsFolder), sFileName, FileExistsAction.None);
            #endregion

            return fullPath;
        }

        public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
        {
            // Concatenates with a backslash and does not create the folder.
            string sFilePath = folder + "\\" + FileName;
            if (File.Exists(sFilePath))
            {
                switch (fileExistsAction)
                {
                    case FileExistsAction.Delete:
                        InputOutputUtilities.DeleteFile(sFilePath);
                        break;
                    case FileExistsAction.DeleteOrAddIndex:
                        try
                        {
                            File.Delete(sFilePath);
                        }
                        catch (Exception)
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                // Indexed names go directly into folder, so a subfolder inside
                                // FileName is dropped here. Example: FileName "x\a.xml" is retried
                                // as folder\a1.xml.
                                sFilePath = Path.Combine(folder, newFileName);
                                i++;
                            } while (File.Exists(sFilePath));
                        }
                        break;
                    case FileExistsAction.AddIndex:
                        {
                            int i = 1;
                            do
                            {
                                string newFileName = Path.GetFileNameWithoutExtension(FileName) + i + Path.GetExtension(FileName);
                                sFilePath = Path.Combine(folder, newFileName);
                                i++;
                            } while (File.Exists(sFilePath));
                        }
                        break;
                    default:
                        break;
                }

            }

            return sFilePath;
        }

        /// <summary>
        /// за тестване дали може да се записва в ApplicationData папката
        /// </summary>
        public static bool CheckWritePermissionsInApplicationDataFolder()
        {
            string sApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            #region LOCAL_SETTINGS_TEST_AND_RELEASE
            // Reads the resources directly, so AppDomain overrides of the product and sub-product
            // folders do not change which folder is probed.
            string sToolsFolder = Path.Combine(BrideTor.Utilities.Properties.Resources.ApplicationData_ProductG77,
                                               BrideTor.Utilities.Properties.Resources.ApplicationData_SubProductG77);

            #endregion

            string fullPath = Path.Combine(sApplicationData, sToolsFolder);

            // Writes and deletes a probe file; any failure, access or otherwise, reports no write
            // permission.
            string testPermissionsFilePath = fullPath + "\\" + "test_Permissions.txt";

            // If the tools folder is absent, the application data root is probed instead.
            if (Directory.Exists(fullPath))
            {
                try
                {
                    // FileMode.Create overwrites a leftover probe file, and the writer and stream
                    // are disposed before the delete, so the file is closed by then.
                    using (FileStream fs = new FileStream(testPermissionsFilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    File.Delete(testPermissionsFilePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // Runs the same probe at the roaming root; if this one also fails, the method
                // reports false.
                testPermissionsFilePath = sApplicationData + "\\" + "test_Permissions.txt";

                try
                {
                    using (FileStream fs = new FileStream(testPermissionsFilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("sometext");
                        }
                    }

                    File.Delete(testPermissionsFilePath);

                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }

            }

            return true;

        }

        public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
        {
            string fullPath = folder;

            // The probe file goes directly inside folder, under the same fixed name as in the
            // overload above.
            string testPermissionsFilePath = fullPath + "\\" + "test_Permissions.txt";

            // A folder that does not exist is reported as writable without any test.
            if (Directory.Exists(fullPath))
            {
                try
                {
                    using (FileStream fs = new FileStream(testPermissionsFilePath, FileMode.Create))
                    {
                        using (TextWriter writer = new StreamWriter(fs))
                        {
                            writer.WriteLine("some text");
                        }
                    }

                    File.Delete(testPermissionsFilePath);
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;

        }

        /// <summary>
        /// catchExceptions is not read; exceptions are always swallowed and give null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
        {
            try
            {
                // Errors from GetFileName itself, such as a failure to create the folder chain,
                // are also caught and give null.
                string sPath = GetFileName(sFileName, false);
                if (File.Exists(sPath))
                {
                    return Serializer.DeserializeXml(oSerializationClass, sPath, false, false);
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {

            }
            return null;
        }

        /// <summary>
        /// Reads any full path as given, bypassing the application data folders;
        /// useCanDeserializeToCheck goes to the serializer's last flag.
        /// </summary>
        public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
        {
            if (File.Exists(fullPath))
            {
                return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Behaves like GetFileName with false: an existing file is kept, and the folder chain is
        /// created if it is missing.
        /// </summary>
        public static string GetFilePath(string sFileName)
        {
            return GetFileName(sFileName, false);
        }

        public static void RenameFile(string pathOld, string pathNew)
        {
            try
            {
                // The new path is obtained with delete-if-exists, so an existing target is removed
                // before the copy. Any failure is ignored, and the old file stays if the copy
                // fails.
                string sPathOld = GetFileName(pathOld, false);
                string sPathNew = GetFileName(pathNew, true);

                File.Copy(sPathOld, sPathNew);
                // The old file is deleted only after the copy succeeds, so if that delete fails,
                // both files remain.
                File.Delete(sPathOld);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// fullPath is used as given, with no PrepareFileName, no folder creation and no handling
        /// of an existing file.
        /// </summary>
        public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);

        }

        /// <summary>
        /// Writes to a temporary file, copies the old creation and write times onto it and copies
        /// it over the target, so the file keeps its dates.
        /// </summary>
        public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
        {
            // A missing target is simply written; the temp-and-copy route runs only when a file
            // already exists.
            if (File.Exists(fullPath))
            {
                try
                {
                    string tempCreateTime = FileNameUtils.GetFileTempName(fullPath);

                    DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                    DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                    // Writing to the temp file first means the original is replaced only by the
                    // copy below, or by the direct write in the catch.
                    Serializer.SerializeXml(oSerializationObject, tempCreateTime);

                    FileInfoUtils.SetCreationTime(tempCreateTime, creationTime);
                    FileInfoUtils.SetLastWriteTime(tempCreateTime, lastWriteTime);

                    InputOutputUtilities.CopyFile(tempCreateTime, fullPath);

                    InputOutputUtilities.DeleteFile(tempCreateTime);
                }
                catch
                {
                    // On any failure the object is written straight to fullPath, so the data is
                    // saved but the original dates are not kept.
                    Serializer.SerializeXml(oSerializationObject, fullPath);
                }
            }
            else
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }

        /// <summary>
        /// Returns the path only; nothing is created or checked.
        /// </summary>
        public static string GetFolderPath(string productFolder, string subProductFolder)
        {
            #region LOCAL_SETTINGS_TEST_AND_RELEASE
            string sToolsFolder = Path.Combine(productFolder, subProductFolder);
            #endregion

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), sToolsFolder);
        }

        /// <summary>
        /// File.Delete does not throw for a missing file, and any other error, such as a locked
        /// file, is ignored too.
        /// </summary>
        public static void DeleteFileByFullPath(string fullPath)
        {
            try
            {
                File.Delete(fullPath);
            }
            catch (Exception)
            {

            }
        }

        public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
        {
            // The target is deleted first so File.Copy, which does not overwrite, can succeed; an
            // empty string means the copy failed.
            string isolatedStorageDestinationFilePath = GetFileName(destinationFileName, true);

            try
            {
                // File.Copy does not overwrite, so it fails if the target could not be deleted,
                // and that failure returns the empty string.
                File.Copy(sourceFullFileName, isolatedStorageDestinationFilePath);
                return isolatedStorageDestinationFilePath;

            }
            catch
            {

            }
            return string.Empty;
        }

        public static void SetLibraryPaths(UIControlledApplication application, string displayName,
            string libraryPath)
        {
            // Older entries under the bare, "T4B " and "T4R " names are removed before the current
            // one is added.
            RemoveFromLibraryPath(application, displayName);

            // The dictionary from GetLibraryPaths is edited locally and takes effect only when it
            // is passed back to SetLibraryPaths.
            IDictionary<string, string> paths =
                            application.ControlledApplication.GetLibraryPaths();

            // Entries are stored with a "T4B " prefix on the display name.
            displayName = "T4B " + displayName;

            foreach (KeyValuePair<string, string> kvp in paths)
            {
                // An unchanged path returns without writing the paths back to the host.
                if (kvp.Key.Equals(displayName))
                {
                    if (!kvp.Value.Equals(libraryPath))
                    {
                        //пътя се различава и трябва да се пренареди
                        paths.Remove(kvp);
                        // The return right after this edit stops the foreach from moving on over
                        // the changed dictionary.
                        paths.Add(displayName, libraryPath);
                        application.ControlledApplication.SetLibraryPaths(paths);
                    }
                    return;
                }

            }
            // Reached when no entry with the prefixed name was found.
            paths.Add(displayName, libraryPath);

            application.ControlledApplication.SetLibraryPaths(paths);

        }

        public static void RemoveLibraryPath(UIControlledApplication application, string displayName,
            string libraryPath)
        {   

        }

        public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
        {
            try
            {
                IDictionary<string, string> paths =
                    application.ControlledApplication.GetLibraryPaths();

                string tempName = "T4B " + displayName;

                // Paths are written back only when something was removed; all errors are ignored.
                bool removed = false;
                // Each name form is removed independently, so several stale entries for one
                // display name can be cleared in one call.
                if (paths.ContainsKey(displayName))
                {
                    paths.Remove(displayName);
                    removed = true;
                }

                if (paths.ContainsKey(tempName))
                {
                    paths.Remove(tempName);
                    removed = true;
                }
                tempName = "T4R " + displayName;
                if (paths.ContainsKey(tempName))
                {
                    paths.Remove(tempName);
                    removed = true;
                }

                if (removed)
                {
                    application.ControlledApplication.SetLibraryPaths(paths);
                }
            }
            catch
            {
                
            }
        }
        /// <summary>
        /// The path methods consult this only when a file already exists at the resolved path, and
        /// GetFileNameInUserLocal honours Delete alone.
        /// </summary>
        public enum FileExistsAction
        {
            /// <summary>
            /// Keeps the existing file and returns its path.
            /// </summary>
            None,
            Delete,//deletes existing one
            DeleteOrAddIndex,//deletes existing one or adds index if not possible
            AddIndex,//adds index
        }
    }
}
