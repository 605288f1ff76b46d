using System;
using System.Configuration;
using System.Data.Odbc;
using System.IO;
using AdkNet4Wrapper;
using DPAB.Logging;
using DPAB.Settings;
using log4net;
using Microsoft.Win32;

namespace DPAB.Adk
{
    /// <summary>
    /// A connection to a company in the accounting system through its ADK, and the helpers for
    /// its integration menu, its install folder and its SQL database.
    /// </summary>
    public class AdkUtils : IDisposable
    {
        private const string IntegrationKey = @"Software\Visma\Integration";
        private const string InstallKey = @"Software\Visma\Administration";

        private static string sqlConnectionString;

        private readonly ILog log;
        private bool connected;

        public AdkUtils() : this(null) { }

        /// <summary>
        /// log receives the connection's debug lines; null uses LogController.Log.
        /// </summary>
        public AdkUtils(ILog log)
        {
            this.log = log ?? LogController.Log;
        }

        /// <summary>
        /// Opens the company; throws with the ADK's error text when it can't be opened.
        /// </summary>
        public void ConnectAdk(string commonFiles, string companyPath, string user, string password)
        {
            log.Debug("ConnectAdk: " + companyPath);
            int error = Api.AdkOpen2(commonFiles, companyPath, user, password);
            if (error != Api.ADKE_OK)
                throw new Exception(Api.AdkGetErrorText(error) + ": " + companyPath);
            connected = true;
        }

        public void DisconnectAdk()
        {
            if (!connected)
                return;
            Api.AdkClose();
            connected = false;
            log.Debug("DisconnectAdk");
        }

        public void Dispose()
        {
            DisconnectAdk();
        }

        /// <summary>
        /// Adds an entry to the accounting system's integration menu, or removes it, as a key under
        /// HKEY_CURRENT_USER\Software\Visma\Integration\[appName]\[menuItemId].
        /// </summary>
        public static void InstallVismaIntegrationKey(string appName, string subMenu, string exePath, string parameters,
            string title, string moduleId, object menuItemId, bool remove)
        {
            var keyName = IntegrationKey + "\\" + appName + "\\" + menuItemId;
            if (remove)
            {
                Registry.CurrentUser.DeleteSubKeyTree(keyName, false);
                return;
            }
            using (var key = Registry.CurrentUser.CreateSubKey(keyName))
            {
                key.SetValue("SubMenu", subMenu ?? string.Empty);
                key.SetValue("ExePath", exePath);
                key.SetValue("Params", parameters ?? string.Empty);
                key.SetValue("Title", title);
                key.SetValue("ModuleId", moduleId ?? string.Empty);
            }
        }

        /// <summary>
        /// The accounting system's install folder, as its installer records it; empty when it is
        /// not installed.
        /// </summary>
        public static string GetProgramPath()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(InstallKey))
            {
                return key?.GetValue("InstallDir") as string ?? string.Empty;
            }
        }

        /// <summary>
        /// Sets up the ODBC connection to the company's database, which is named as the company's
        /// folder. The driver, server and port come from the AdkSqlDriver, AdkSqlServer and
        /// AdkSqlPort settings of the exe's config.
        /// </summary>
        public static void InitDefaultSQLHelper(string companyPath, IntegrationSqlAuthModes authMode, string user, string password)
        {
            var settings = ConfigurationManager.AppSettings;
            var builder = new OdbcConnectionStringBuilder { Driver = settings["AdkSqlDriver"] };
            builder["Server"] = settings["AdkSqlServer"];
            if (!string.IsNullOrEmpty(settings["AdkSqlPort"]))
                builder["Port"] = settings["AdkSqlPort"];
            builder["Database"] = Path.GetFileName(companyPath.TrimEnd('\\', '/'));
            if (authMode == IntegrationSqlAuthModes.Sql)
            {
                builder["Uid"] = user;
                builder["Pwd"] = password;
            }
            else
            {
                builder["Trusted_Connection"] = "Yes";
            }
            sqlConnectionString = builder.ConnectionString;
        }

        public static string GetCurrentCompanyConnectionString()
        {
            return sqlConnectionString;
        }

        public static string GetCompanyNameFromSQL()
        {
            using (var connection = new OdbcConnection(sqlConnectionString))
            using (var command = new OdbcCommand("SELECT value FROM prm WHERE field = ?", connection))
            {
                command.Parameters.AddWithValue("field", "NAME");
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }
    }
}
