using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DPAB.Adk;
using DPAB.Settings;
using DPABCommonClasses.Helpers;
using Microsoft.Win32;
using valderix.Controllers;
using valderix.UserControls;
using Xunit;

namespace valderix.Tests
{
    public class SettingsPanelTests
    {
        [Fact]
        public void PanelReadsCompanyNameFromAdkAndInstallsMenu()
        {
            var panel = new VismaSettingsControl { DataSource = new CommonBelnolioSettings { CompanyPath = TestSupport.NewCompany() } };
            using (TestSupport.Show(panel))
            {
                var button = TestSupport.Find<Button>(panel, "btnTestConnection");
                button.PerformClick();
                // Testbolaget AB is the PRM record that NewCompany writes. The pale green back
                // colour is how the panel marks a successful connection.
                Assert.Equal("Testbolaget AB", TestSupport.Find<TextBox>(panel, "TBCompanyName").Text);
                Assert.Equal(Color.PaleGreen, button.BackColor);

                // The key is deleted first, and the false argument means a missing key is not an
                // error. This way the assertion below can only pass if the click created the key.
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Visma\Integration\OneClickShip", false);
                TestSupport.Find<Button>(panel, "btnInstallIntegrationMenu").PerformClick();
                using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Visma\Integration\OneClickShip\OneClickShip"))
                {
                    Assert.Equal("Till Unifaun", key.GetValue("Title"));
                }
            }
        }

        [Fact]
        public void PanelReadsCompanyNameFromSqlWithEitherLogin()
        {
            var settings = new CommonBelnolioSettings { CompanyPath = TestSupport.NewCompany() };
            var panel = new VismaSettingsControl { DataSource = settings };
            using (TestSupport.Show(panel))
            {
                var button = TestSupport.Find<Button>(panel, "buttonTESTSQL");
                var result = TestSupport.Find<TextBox>(panel, "tbSQLResult");

                button.PerformClick();
                Assert.Equal("Demoföretaget AB", result.Text);
                // The ODBC connection string takes its database name from the company folder,
                // which NewCompany always names demo.
                Assert.Contains("Database=demo", EnvInfo.Items["ODBC"]);

                // The panel reads these settings again on each click. A wrong password must show
                // the server's error text in the result box. After that, the correct password must
                // give the company name again.
                settings.CompanySQLAuthMode = IntegrationSqlAuthModes.Sql;
                settings.CompanySQLUsername = "vismauser";
                settings.CompanySQLPassword = "fel";
                button.PerformClick();
                Assert.Contains("password authentication failed", result.Text);

                settings.CompanySQLPassword = "visma";
                button.PerformClick();
                Assert.Equal("Demoföretaget AB", result.Text);
            }
        }

        [Fact]
        public void SettingsKeepTheirValuesWithPasswordsEncrypted()
        {
            // The settings file is deleted, so Load starts from default values.
            TestSupport.ResetSettings();
            Globals.Instance.Load();
            Globals.Instance.Settings.CompanyUsername = "anna";
            Globals.Instance.Settings.CompanyPassword = "hemligt-adk";
            Globals.Instance.Settings.CompanySQLPassword = "hemligt-sql";
            Globals.Instance.Settings.CompanySQLAuthMode = IntegrationSqlAuthModes.Sql;
            Globals.Instance.Save();

            var file = Path.Combine(Globals.Instance.GetCommonDataDir(), Defs.SettingsFilename);
            // Both secrets start with hemligt. If that word is missing from the file, neither
            // password was written in plain text.
            Assert.DoesNotContain("hemligt", File.ReadAllText(file));
            Globals.Instance.Load();
            Assert.Equal("anna", Globals.Instance.Settings.CompanyUsername);
            Assert.Equal("hemligt-adk", Globals.Instance.Settings.CompanyPassword);
            Assert.Equal("hemligt-sql", Globals.Instance.Settings.CompanySQLPassword);
            Assert.Equal(IntegrationSqlAuthModes.Sql, Globals.Instance.Settings.CompanySQLAuthMode);
        }

        [Fact]
        public void PrmControllerReadsVatCodes()
        {
            using (var adk = new AdkUtils())
            {
                adk.ConnectAdk("", TestSupport.NewCompany(), "", "");
                var prm = new PrmController();
                prm.Init();
                // The four PRM2 fields from NewCompany, 25, 12, 6 and 0, appear at positions 1 to
                // 4, after a leading 0.
                Assert.Equal(new[] { 0, 25, 12, 6, 0 }, prm.VatCodes);
                Assert.Equal("Testbolaget AB", prm.GetCompanyName());
            }
        }
    }
}
