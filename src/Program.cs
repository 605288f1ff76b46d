/*
 * Starts the app by setting up shared services. It then either runs setup or uninstall and exits,
 * or starts logging, loads global settings and opens the main window. The controller, assembly
 * locator and encryption are set up before the command-line check, so they run on every path. An
 * exception from setup or uninstall is caught and becomes exit code 1 instead of ending the
 * process unhandled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using valderix.Controllers;
using DPABCommonClasses.Helpers;
using DPAB.Logging;
using DPAB.Utils;
using DPAB.Adk;
using valderix.Helpers;

namespace valderix
{
    public class Program
    {
        static Dictionary<string, Assembly> loadedAssemblies = new Dictionary<string, Assembly>();

        [STAThread]
        public static void Main()
        {
            ApplicationController.Init();

            // Gives AssemblyLocator three candidate paths: the configured path, the program path
            // from the global settings, and the path AdkUtils reports. The null-conditional passes
            // null when the global settings are not set.
            AssemblyLocator.Init(Properties.Settings.Default.AdkDllPath, Globals.Instance.Settings?.ProgramPath , AdkUtils.GetProgramPath());
            Encryption.Init("<ENCRYPTION_KEY>");
            
            if (Environment.GetCommandLineArgs().Contains("/setup"))
            {
                // Setup/Update
                try
                {
                    SetupController.Setup();
                }
                catch (Exception) { Environment.ExitCode = 1; }
                // Returns here so that setup never falls through into logging or the main window.
                return;
            }
            else if (Environment.GetCommandLineArgs().Contains("/uninstall"))
            {
                // Uninstall
                try
                {
                    SetupController.Uninstall();
                }
                catch (Exception) { Environment.ExitCode = 1; }
                return;
            }

            // Log init
            LogController.Init();
            LogController.Log.Debug("Start");
            Globals.Instance.Load();
            
            FilesystemHelper.SetWorkFolder(Globals.GetProfileFolder());

            EnvInfo.Add("App Exe File Folder", FilesystemHelper.GetExecutingFolder());
            EnvInfo.Add("App Exe File Name", AssemblyInfo.ExeName);

            MainForm.Main();
        }

        private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            // Skips an assembly whose full name is already recorded, because Dictionary.Add throws
            // on a duplicate key.
            if (loadedAssemblies.ContainsKey(args.LoadedAssembly.FullName))
            {
                return;
            }

            loadedAssemblies.Add(args.LoadedAssembly.FullName, args.LoadedAssembly);
        }
    }
}
