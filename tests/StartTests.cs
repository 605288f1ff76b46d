/*
 * Checks that MainForm binds the loaded settings to its controls and lists new log messages.
 */
using System.Linq;
using System.Windows.Forms;
using DPAB.Logging;
using valderix.UserControls;
using Xunit;

namespace valderix.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsLoadedSettingsAndMessages()
        {
            TestSupport.ResetSettings();
            Globals.Instance.Load();
            Globals.Instance.Settings.CompanyPath = TestSupport.NewCompany();
            Globals.Instance.Save();
            // Load runs again after Save, so the form sees the settings as they were read back
            // from the file.
            Globals.Instance.Load();

            using (var form = new MainForm())
            {
                form.Show();
                Application.DoEvents();

                Assert.Same(Globals.Instance.Settings, TestSupport.Find<VismaSettingsControl>(form, "settingsControl").DataSource);
                Assert.Equal(Globals.Instance.Settings.CompanyPath, TestSupport.Find<TextBox>(form, "TBCompanyPath").Text);
                Assert.Contains("/update", TestSupport.Find<TextBox>(form, "tbHelp").Text);

                LogController.Instance.NewMessage("Ett meddelande");
                // The message is checked right away, with no DoEvents call, so NewMessage must
                // reach the list box synchronously.
                Assert.Contains("Ett meddelande", TestSupport.Find<ListBox>(form, "lbMessages").Items.Cast<string>());
            }
        }
    }
}
