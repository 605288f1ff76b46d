/*
 * Applies installation settings from setup.xml. Setup reads setup.xml from the current directory.
 * It loads the application's config file and writes it back, keeping a dated backup, and reloads
 * Settings from it. It then loads Globals, copies any non-empty paths from setup.xml into it and
 * saves it, and finally registers the menu items from ApplicationController. Globals must be
 * loaded before SetupVisma so that paths left blank in setup.xml keep their stored values.
 * Uninstall removes the same menu items; both install nothing unless ApplicationController.Init
 * has filled the list.
 */
using DPAB.Logging;
using DPABCommonClasses.Models;
using DPABCommonClasses.Utils;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using valderix.Properties;

namespace valderix.Controllers
{
    public class SetupController
    {
        // To replace values in the application's config file.
        public static void Setup()
        {
            try
            {
                // The setup file is looked up in the current directory, while the config file
                // below is located next to the executing assembly.
                string setupconfigfilename = Path.Combine(Directory.GetCurrentDirectory(), "setup.xml");
                if (!File.Exists(setupconfigfilename))
                {
                    LogController.Log.Error($"SetupValues file does not exist: {setupconfigfilename}");
                    // A missing setup.xml is only logged, and Setup returns normally, so the
                    // caller cannot tell that nothing was applied.
                    return;
                }
                var setupvalues = LoadSetupConfig(setupconfigfilename);

                // For an assembly at C:\App\tool.exe this gives C:\App\tool.exe.config.
                var controller = new SetupController { AppConfigFilename = Path.Combine(GetExecutingFolder(), GetAppConfigName()) };
                controller.LoadAppConfig();
                controller.SaveAppConfig();

                // Rereads the settings from the config file just written, so in-memory values
                // match the file.
                Settings.Default.Reload();

                Globals.Instance.Load();

                controller.SetupVisma(setupvalues.VismaSetupConfig);

                Globals.Instance.Save();

                // false installs the items; Uninstall passes true to remove them.
                InstallAdkMenu(ApplicationController.AdkMenuItems.ToArray(), false);
            }
            catch (Exception ex)
            {
                // Rethrown so the caller can report a failed or partial setup.
                LogController.Log.Error("Setup", ex);
                throw;
            }
        }

        public static void Uninstall()
        {
            InstallAdkMenu(ApplicationController.AdkMenuItems.ToArray(), true);
        }

        /// <summary>
        /// A null or empty array returns silently. An exception from any item stops the remaining
        /// items, is logged and is rethrown.
        /// </summary>
        private static void InstallAdkMenu(AdkMenuItem[] menuItems, bool removeItems)
        {
            try
            {
                if (menuItems == null || !menuItems.Any())
                    return;

                foreach (var item in menuItems)
                {
                    DPAB.Adk.AdkUtils.InstallVismaIntegrationKey(item.AppName, item.SubMenu, item.ExePath, item.Params, item.Title, item.ModuleId, item.MenuItemId, removeItems);
                }
            }
            catch (Exception ex)
            {
                string message = "Det inträffade ett fel när Integration-menyn skulle uppdateras: " + ex.Message;
                DPAB.Logging.LogController.Instance.ItemError(message, ex);
                throw;
            }
        }

        public string AppConfigFilename { get; set; }
        /// <summary>
        /// Null until LoadAppConfig runs; SaveAppConfig depends on it being loaded first.
        /// </summary>
        XDocument appconfigxmldata;

        internal class SetupModel
        {
            public VismaSetupConfig VismaSetupConfig { get; set; }


            public SetupModel()
            {
                VismaSetupConfig = null;
            }

        }
        public static string GetExecutingFolder()
        {
            // CodeBase is a file URI; LocalPath turns it into an ordinary path.
            var file = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(file.LocalPath);
        }

        public static string GetAppConfigName()
        {
            var file = new Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetFileName(file.LocalPath) + ".config";
        }

        /// <summary>
        /// Errors are logged at debug level and rethrown, and Setup's handler logs them again.
        /// </summary>
        internal static SetupController.SetupModel LoadSetupConfig(string filename)
        {
            try
            {
                var setupmodel = new SetupModel();

                XDocument setupconfigxmldata = XDocument.Load(filename);
                setupmodel.VismaSetupConfig = VismaSetupConfig.CreateFrom(setupconfigxmldata);

                return setupmodel;
            }
            catch (Exception ex)
            {
                LogController.Log.Debug("LoadSetupConfig", ex);
                throw;
            }
        }
        /// <summary>
        /// The document is first saved to a temporary file, so a write error surfaces before the
        /// real config is touched. The current config is then renamed to its name plus the
        /// eight-digit date plus ".old", and the document is written under the original name. A
        /// same-day backup is deleted first; if that delete fails, File.Move throws because the
        /// target still exists.
        /// </summary>
        void SaveAppConfig()
        {
            using (var tempFile = new FileResource())
            {
                appconfigxmldata.Save(tempFile.Filename);

                // Rename existing config, and save new config.

                var oldName = AppConfigFilename + DateTime.Now.ToString("yyyyMMdd") + ".old";
                if (File.Exists(oldName))
                {
                    try
                    {
                        File.Delete(oldName);
                    }
                    catch (Exception ex)
                    {
                        // Someone seems to have opened the config file within this period even though 
                        // the application isn't running. For now, we'll just log the error.
                        LogController.Log.Debug($"Failed to rename file {oldName} to .old", ex);
                    }
                }
                File.Move(AppConfigFilename, oldName);

                appconfigxmldata.Save(AppConfigFilename);

                // Adjusts the rewritten file's permissions after the save.
                FilePrivileges.EnsureUserAccess(AppConfigFilename);
            }
        }

        void LoadAppConfig()
        {
            try
            {
                appconfigxmldata = XDocument.Load(AppConfigFilename);
            }
            catch (Exception ex)
            {
                LogController.Log.Debug($"Failed to load {AppConfigFilename}, please replace it, or re-install", ex);
                throw;
            }
        }

        /// <summary>
        /// Null or empty values leave the corresponding Globals setting unchanged.
        /// </summary>
        void SetupVisma(VismaSetupConfig vismaSetupConfig)
        {
            if (!string.IsNullOrEmpty(vismaSetupConfig.CompanyPath))
            {
                Globals.Instance.Settings.CompanyPath = vismaSetupConfig.CompanyPath;
            }
            if (!string.IsNullOrEmpty(vismaSetupConfig.VismaAdminInstallDir))
            {
                Globals.Instance.Settings.ProgramPath = vismaSetupConfig.VismaAdminInstallDir;
            }
            if (!string.IsNullOrEmpty(vismaSetupConfig.VismaAdminCommonFilesDir))
            {
                Globals.Instance.Settings.CommonFiles = vismaSetupConfig.VismaAdminCommonFilesDir;
            }

        }

    }
}
