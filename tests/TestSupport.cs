using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DPAB.Utils;
using Xunit;

// The tests share the program's static state (settings, log, registry, current folder).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace valderix.Tests
{
    internal static class TestSupport
    {
        /// <summary>
        /// The port of the Riksbanken stand-in, at which the build points the tests' configs.
        /// </summary>
        public const int RiksbankenPort = 18089;

        /// <summary>
        /// Sets the key as Program does before the settings are read, and starts from no settings file.
        /// </summary>
        public static void ResetSettings()
        {
            Encryption.Init("<ENCRYPTION_KEY>");
            File.Delete(Path.Combine(Globals.Instance.GetCommonDataDir(), Defs.SettingsFilename));
        }

        /// <summary>
        /// A company for the ADK stand-in, in a folder named "demo" as the SQL stand-in's database.
        /// Each currency is "code;unit;buy;sell".
        /// </summary>
        public static string NewCompany(params string[] currencies)
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "demo");
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "adk.txt"),
                new[] { "PRM;Testbolaget AB", "PRM2;25;12;6;0" }.Concat(currencies.Select(c => "CURRENCY;" + c)));
            return folder;
        }

        public static string[] Currencies(string company)
        {
            return File.ReadAllLines(Path.Combine(company, "adk.txt")).Where(l => l.StartsWith("CURRENCY;")).ToArray();
        }

        /// <summary>
        /// Runs the built program under Mono as a user would, and returns what it logged.
        /// </summary>
        public static string RunProgram(params string[] args)
        {
            var logStart = File.Exists(Defs.LogFile) ? new FileInfo(Defs.LogFile).Length : 0;
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "valderix.exe");
            var start = new ProcessStartInfo("mono", string.Join(" ", new[] { exe }.Concat(args).Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var process = Process.Start(start))
            {
                Assert.True(process.WaitForExit(60000), "valderix.exe did not exit");
            }
            using (var log = new StreamReader(new FileStream(Defs.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                log.BaseStream.Seek(logStart, SeekOrigin.Begin);
                return log.ReadToEnd();
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the control in a window, so that its Load handler runs.
        /// </summary>
        public static Form Show(Control control)
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
