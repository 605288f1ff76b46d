using System.Collections.Generic;

namespace DPABCommonClasses.Helpers
{
    /// <summary>
    /// Facts about the environment the program runs in, kept for support. Values may hold
    /// secrets, such as a connection string, so they are not written to the log.
    /// </summary>
    public static class EnvInfo
    {
        public static Dictionary<string, string> Items { get; } = new Dictionary<string, string>();

        public static void Add(string key, string value)
        {
            Items[key] = value;
        }
    }
}
