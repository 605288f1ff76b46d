/*
 * Tests for how SetupController installs and uninstalls. Each test starts with no menu key and a
 * settings file that holds earlier folders. The current folder is a fresh company folder, because
 * Setup reads setup.xml from the current folder. Dispose restores the folder that was current
 * before.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using valderix.Controllers;
using Xunit;

namespace valderix.Tests
{
    public class SetupTests : IDisposable
    {
        private const string MenuKey = @"Software\Visma\Integration\se.dpab.simpleva\1";
        private readonly string currentFolder = Directory.GetCurrentDirectory();

        public SetupTests()
        {
            // Init runs only while the static AdkMenuItems list is empty, so the list is filled
            // once across all tests.
            if (!ApplicationController.AdkMenuItems.Any())
                ApplicationController.Init();
            Registry.CurrentUser.DeleteSubKeyTree(MenuKey, false);
            TestSupport.ResetSettings();
            Globals.Instance.Load();
            // Setup should replace CompanyPath with the value in setup.xml. It should keep
            // CommonFiles, because VismaAdminCommonFilesDir in setup.xml is empty.
            Globals.Instance.Settings.CompanyPath = "/srv/tidigare";
            Globals.Instance.Settings.CommonFiles = "/opt/gemensamma";
            Globals.Instance.Save();
            Directory.SetCurrentDirectory(Path.GetDirectoryName(TestSupport.NewCompany()));
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(currentFolder);
        }

        private static void WriteSetupXml()
        {
            File.WriteAllText("setup.xml",
                "<setup><CompanyPath>/srv/foretag</CompanyPath><VismaAdminInstallDir>/opt/visma</VismaAdminInstallDir><VismaAdminCommonFilesDir /></setup>");
        }

        [Fact]
        public void SetupSavesFoldersBacksUpConfigAndInstallsMenu()
        {
            var config = Path.Combine(SetupController.GetExecutingFolder(), SetupController.GetAppConfigName());
            // The backup name is the config path, then today's date as yyyyMMdd, then .old. The
            // file is deleted first, so the check below proves that this run created it.
            var backup = config + DateTime.Now.ToString("yyyyMMdd") + ".old";
            File.Delete(backup);
            WriteSetupXml();

            SetupController.Setup();

            Assert.True(File.Exists(backup));
            Assert.True(File.Exists(config));
            Globals.Instance.Load();
            Assert.Equal("/srv/foretag", Globals.Instance.Settings.CompanyPath);
            Assert.Equal("/opt/visma", Globals.Instance.Settings.ProgramPath);
            Assert.Equal("/opt/gemensamma", Globals.Instance.Settings.CommonFiles);
            using (var key = Registry.CurrentUser.OpenSubKey(MenuKey))
            {
                Assert.Equal("Uppdatera valutakurser från Riksbanken", key.GetValue("Title"));
                Assert.Equal(Application.ExecutablePath, key.GetValue("ExePath"));
            }
        }

        [Fact]
        public void UninstallRemovesMenu()
        {
            WriteSetupXml();
            SetupController.Setup();

            SetupController.Uninstall();

            // Uninstall removes the whole menu key, not just its values.
            Assert.Null(Registry.CurrentUser.OpenSubKey(MenuKey));
        }

        [Fact]
        public void SetupWithoutSetupXmlChangesNothing()
        {
            SetupController.Setup();

            Globals.Instance.Load();
            Assert.Equal("/srv/tidigare", Globals.Instance.Settings.CompanyPath);
            // Without setup.xml, Setup neither changes the saved folders nor installs the menu.
            Assert.Null(Registry.CurrentUser.OpenSubKey(MenuKey));
        }
    }
}
