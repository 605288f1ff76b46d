using System.ComponentModel;

namespace DPAB.Settings
{
    /// <summary>
    /// How the company's SQL database is logged in to.
    /// </summary>
    public enum IntegrationSqlAuthModes
    {
        [Description("Windows-autentisering")]
        Windows = 0,

        [Description("SQL-inloggning")]
        Sql = 1
    }
}
