/*
 * Holds the paths, logins and SQL login mode used to open a company; Globals serializes it to XML
 * and encrypts the CompanyPassword and CompanySQLPassword elements.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DPAB.Settings
{
    /// <summary>
    /// The settings for the link to the accounting system. Raises PropertyChanged so that bound
    /// controls show a value that code writes.
    /// </summary>
    public class CommonBelnolioSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Every string starts empty rather than null, so a new instance, or one read from a file
        /// that lacks an element, gives "" to its readers.
        /// </summary>
        private string programPath = string.Empty;
        private string companyPath = string.Empty;
        private string commonFiles = string.Empty;
        private string companyUsername = string.Empty;
        private string companyPassword = string.Empty;
        private string companySQLUsername = string.Empty;
        private string companySQLPassword = string.Empty;
        /// <summary>
        /// Windows unless set; AdkUtils.InitDefaultSQLHelper uses a trusted connection for any mode
        /// but Sql.
        /// </summary>
        private IntegrationSqlAuthModes companySQLAuthMode = IntegrationSqlAuthModes.Windows;

        public event PropertyChangedEventHandler PropertyChanged;

        public string ProgramPath { get { return programPath; } set { Set(ref programPath, value); } }
        public string CompanyPath { get { return companyPath; } set { Set(ref companyPath, value); } }
        public string CommonFiles { get { return commonFiles; } set { Set(ref commonFiles, value); } }
        public string CompanyUsername { get { return companyUsername; } set { Set(ref companyUsername, value); } }
        public string CompanyPassword { get { return companyPassword; } set { Set(ref companyPassword, value); } }
        public string CompanySQLUsername { get { return companySQLUsername; } set { Set(ref companySQLUsername, value); } }
        public string CompanySQLPassword { get { return companySQLPassword; } set { Set(ref companySQLPassword, value); } }
        public IntegrationSqlAuthModes CompanySQLAuthMode { get { return companySQLAuthMode; } set { Set(ref companySQLAuthMode, value); } }

        /// <summary>
        /// Static Equals compares by value, also for the boxed enum and for two nulls, so writing
        /// the current value raises nothing; CallerMemberName fills in the calling property's name,
        /// e.g. "CompanyPath".
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
                return;
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
