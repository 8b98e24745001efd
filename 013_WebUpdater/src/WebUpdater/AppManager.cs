/*
 * Exposes the updater's settings as static properties read from the application's appSettings,
 * with a registry fallback for the IIS version. Most string and list properties read their key
 * once on first access and keep the result in a static field, so later config changes are not
 * seen. Mode, FilePermissionsUpdateMode and CreateWebApp have no cache and reread their key on
 * every call. InstalledFolder and DirectoryName can also be set at run time, and TempStorage
 * builds its folder from InstalledFolder, so that folder must be set before TempStorage is read.
 */
using System;
using System.Configuration;
using System.IO;
using Microsoft.Win32;
using Conversion;

namespace WebUpdater
{
    class AppManager
    {
        /// <summary>
        /// Setup Mode
        /// Values are Mode = { Install, Update, Copy }
        /// </summary>
        public enum SetupMode
        {
            Install = 0,
            Update = 1,
            Copy    = 2,
        }

        public enum UpdatePermissionMode
        {
            Move    = 0,
            Apply   = 1
        }

        public static string InstallerName
        {
            get
            {
                return "Evnolix Web Installer";
            }
        }
        /// <summary>
        /// Compares the Mode setting without regard to case, so "Update" or "COPY" select Update or
        /// Copy. A missing key (Str turns null into "") or any other text falls back to Install.
        /// </summary>
        public static AppManager.SetupMode Mode
        {
            get
            {
                if (ValueConverter.Str(ConfigurationSettings.AppSettings["Mode"]).ToLower() == "update")
                    return SetupMode.Update;
                                    
                else if (ValueConverter.Str(ConfigurationSettings.AppSettings["Mode"]).ToLower() == "copy")
                    return SetupMode.Copy;
                
                else
                    return SetupMode.Install;
                
            }
        }

        public static UpdatePermissionMode FilePermissionsUpdateMode
        {
            get
            {
                // Only "apply", in any case, gives Apply; a missing or different value gives Move.
                if (ValueConverter.Str(ConfigurationSettings.AppSettings["FilePermissionsUpdateMode"]).ToLower() == "apply")
                    return UpdatePermissionMode.Apply;
                else
                    return UpdatePermissionMode.Move;
            }
        }

        /// <summary>
        /// Zero means not yet found, and only a positive number is kept. A failed lookup therefore
        /// runs again on the next read.
        /// </summary>
        static int iisVersion=0;
        public static int IISVersion
        {
            get
            {
                if (iisVersion <= 0)
                {
                    // A positive IISVersion setting wins over the registry; a missing or
                    // non-numeric value converts to 0 and moves on to the registry lookup.
                    iisVersion = ValueConverter.Int(ConfigurationSettings.AppSettings["IISVersion"]);

                    if (iisVersion <= 0)
                    {
                        RegistryKey key = Registry.LocalMachine;
                        try
                        {
                            // Reads MajorVersion under HKLM\SOFTWARE\Microsoft\INetStp. If that
                            // key is absent, OpenSubKey returns null, the GetValue call throws,
                            // and the empty catch leaves the value at 0.
                            iisVersion = ValueConverter.Int(key.OpenSubKey(@"SOFTWARE\Microsoft\INetStp").GetValue("MajorVersion"));
                        }
                        catch { }
                    }
                }
                return iisVersion;
            }
        }

        static string version = "";
        public static string Version
        {
            get
            {
                // An empty string marks the value as not loaded. A missing key stores null, which
                // no longer equals "", so the lookup is not repeated. LaunchApp, ReleaseNotes,
                // DirectoryName, ApplicationName and SourceDirectory cache the same way.
                if (version == "")
                    version = ConfigurationSettings.AppSettings["Version"];
                return version;
            }
        }

        static string launchApp = "";
        public static string LaunchApp
        {
            get
            {
                if (launchApp == "")
                    launchApp = ConfigurationSettings.AppSettings["LaunchApp"];
                return launchApp; 
            }
        }

        static string releaseNotes = "";
        public static string ReleaseNotes
        {
            get
            {
                if (releaseNotes == "")
                    releaseNotes = ConfigurationSettings.AppSettings["ReleaseNotes"];
                return releaseNotes;
            }
        }
        public static string DisplayName
        {
            get
            {
                // Reads the version field, not the Version property, so the " v " suffix appears
                // only after Version has been read once. For example, ApplicationName "Site" with
                // version "2.1" gives "Site v 2.1".
                return ApplicationName + (version != "" ? " v " + version : "");
            }
        }
       
        static string installedFolder = "";
        public static string InstalledFolder
        {
            get 
            {
                // Expands %VAR% references on every read, while the setter keeps the raw text. For
                // example, "%SystemDrive%\Sites\App" comes back as "C:\Sites\App" when SystemDrive
                // is C:.
                return Environment.ExpandEnvironmentVariables(installedFolder);
            }
            set
            {
                installedFolder = value;
            }
        }

        static bool createWebApp = true;
        public static bool CreateWebApp
        {
            get
            {
                // True when the key is missing. Otherwise Bool gives true for "true" in any case
                // or for "1", and false for anything else, including an empty value.
                return (ConfigurationSettings.AppSettings["CreateWebApp"] == null || ValueConverter.Bool(ConfigurationSettings.AppSettings["CreateWebApp"]));
            }
        }

        static string directoryName = "";
        public static string DirectoryName
        {
            get 
            {
                if (directoryName == "")
                    directoryName = ConfigurationSettings.AppSettings["DirectoryName"];
                return directoryName; 
            }
            set
            {
                directoryName = value;
            }
        }
        static string applicationName = "";
        public static string ApplicationName
        {
            get 
            {
                if (applicationName == "")
                    applicationName = ConfigurationSettings.AppSettings["ApplicationName"];
                return applicationName;
            }
        }

        static string applicationPool = null;
        public static string ApplicationPool
        {
            get
            {
                // Here null is the not-loaded marker and Str turns a missing key into "". The
                // lookup therefore happens once, and this property never returns null.
                if (applicationPool == null)
                    applicationPool = ValueConverter.Str(ConfigurationSettings.AppSettings["ApplicationPool"]);
                return applicationPool;
            }
        }


        static string sourceDirectory = "";
        public static string SourceDirectory
        {
            get 
            {
                if (sourceDirectory == "")
                    sourceDirectory = ConfigurationSettings.AppSettings["SourceDirectory"];
                return sourceDirectory;
            }
        }

        public static string TempStorage
        {
            get
            {
                // Points to a EvnolixUpdater folder at the root of the install drive, e.g.
                // C:\EvnolixUpdater, and creates it when missing.
                string tempfolder = Directory.GetDirectoryRoot(InstalledFolder);
                             
               
                // Plain concatenation relies on the root ending in a separator, as a drive root
                // such as C:\ does.
                tempfolder += "EvnolixUpdater";
               
                if (!Directory.Exists(tempfolder))
                    Directory.CreateDirectory(tempfolder);
                return tempfolder;
            }
        }

        static string[] permissionSet = null;
        public static string[] PermissionSet
        {
            get
            {
                if (permissionSet == null)
                {
                    string sPS = ConfigurationSettings.AppSettings["PermissionSet"];
                    // Unlike the lists below, a blank value gives an empty array. The key must be
                    // present, because a null value cannot be trimmed. Entries are split on '|'
                    // and trimmed, so "A | B" gives ["A", "B"].
                    permissionSet = (sPS.Trim() != "" ? sPS.Split('|') : new string[0]);
                    for (int i = 0; i < permissionSet.Length; i++)
                        permissionSet[i] = permissionSet[i].Trim();
                }
                return permissionSet;
            }
        }

        static string[] nonReplacableFiles = null;
        public static string[] NonReplacableFiles
        {
            get
            {
                if (nonReplacableFiles == null)
                {
                    string sNR = ConfigurationSettings.AppSettings["NonReplacableFiles"];
                    // This list and the ones below are split with no blank check. An empty value
                    // yields one "" entry instead of none, and a missing key fails at Split.
                    nonReplacableFiles = sNR.Split('|');
                    for (int i = 0; i < nonReplacableFiles.Length; i++)
                        nonReplacableFiles[i] = nonReplacableFiles[i].Trim();
                }
                return nonReplacableFiles;
            }
        }

        static string[] filesWithWritePermissions = null;
        public static string[] FilesWithWritePermissions
        {
            get
            {
                if (filesWithWritePermissions == null)
                {
                    string sFWP = ConfigurationSettings.AppSettings["FilesWithWritePermissions"];
                    
                    filesWithWritePermissions = sFWP.Split('|');
                    for (int i = 0; i < filesWithWritePermissions.Length; i++)
                        filesWithWritePermissions[i] = filesWithWritePermissions[i].Trim();
                }
                return filesWithWritePermissions;
            }
        }

        static string[] otherFilesWithWritePermissions = null;
        public static string[] OtherFilesWithWritePermissions
        {
            get
            {
                if (otherFilesWithWritePermissions == null)
                {
                    string sOFWP = ConfigurationSettings.AppSettings["OtherFilesWithWritePermissions"];

                    otherFilesWithWritePermissions = sOFWP.Split('|');
                    for (int i = 0; i < otherFilesWithWritePermissions.Length; i++)
                        otherFilesWithWritePermissions[i] = otherFilesWithWritePermissions[i].Trim();
                }
                return otherFilesWithWritePermissions;
            }
        }

        static string[] validationFiles = null;
        public static string[] ValidationFiles
        {
            get
            {
                if (validationFiles == null)
                {
                    string sVFP = ConfigurationSettings.AppSettings["ValidationFiles"];

                    validationFiles = sVFP.Split('|');
                    for (int i = 0; i < validationFiles.Length; i++)
                        validationFiles[i] = validationFiles[i].Trim();
                }
                return validationFiles;
            }
        }

        static string[] comDll = null;
        public static string[] ComDlls
        {
            get
            {
                if (comDll == null)
                {
                    // The key name is singular ("ComDll") even though the property returns a list.
                    string sVFP = ConfigurationSettings.AppSettings["ComDll"];

                    comDll =  sVFP.Split('|');
                    for (int i = 0; i < comDll.Length; i++)
                        comDll[i] = comDll[i].Trim();
                }
                return comDll;
            }
        }

        static string[] batFile = null;
        public static string[] BatFiles
        {
            get
            {
                if (batFile == null)
                {
                    // This key is also singular, "BatFile", and is split on '|' like the others.
                    string sVFP = ConfigurationSettings.AppSettings["BatFile"];

                    batFile =  sVFP.Split('|');
                    for (int i = 0; i < batFile.Length; i++)
                        batFile[i] = batFile[i].Trim();
                }
                return batFile;
            }
        }

    }
}
