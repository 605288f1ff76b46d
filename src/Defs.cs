/*
 * Holds the fixed names the app uses for its license, settings and log files, and builds paths
 * from them. FolderName puts the app folder under the company folder. The app folder is named
 * after the license app name. LogFile places that folder under the machine-wide common application
 * data folder. GetFolderName maps an ApplicationFolders value to the name of its subfolder.
 */
using System;
using System.IO;
using DPAB.Adk;
using DPABCommonClasses.Helpers;

namespace valderix
{
    /// <summary>
    /// Defines what files are available in the app and how the folders for logging and config file are named.
    /// </summary>
    internal partial class Defs
    {
        public const string AppID = "se.belnolio.simpleva";
        public const string LicenseAppName = "Valutahantering";
        public const string LicenseFileName = "license.xml";

        public const string CompanyFolderName = "DraraLix";
        public const string DefaultFilenameLog = "log.txt";

        public const string AppFolderLogs = "Logs";
        public enum ApplicationFolders
        {
            Logs = 2
        }

        /// <summary>
        /// Swaps the extension of the executable name, so app.exe yields app.config.
        /// </summary>
        public static string SettingsFilename => Path.ChangeExtension(AssemblyInfo.ExeName, ".config");

        public static string FolderName => Path.Combine(CompanyFolderName,AppFolderName);

        public static string AppFolderName => LicenseAppName;
        public static string LogFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), FolderName, "Log.txt"); 


        public static string GetApplicationFile(ApplicationFiles file)
        {
            throw new NotImplementedException("Not implemented for: " + file.ToString());
        }

        public static string GetFolderName(ApplicationFolders folder)
        {
            switch (folder)
            {              
                case ApplicationFolders.Logs:
                    return AppFolderLogs;
            }
            // Any enum value without a case ends here with an exception, such as an integer other
            // than 2 cast to ApplicationFolders.
            throw new NotImplementedException("GetFolderName not implemented for " + folder.ToString());
        }
    }
}
