using System;
using System.Collections.Generic;
using System.Linq;

namespace DPABCommonClasses.Helpers
{
    /// <summary>
    /// The command line as "/param [value]" pairs: /id X, /register X, /vismapath X, /nogui,
    /// /shutdown and /install, as the accounting system's integration menu passes them.
    /// </summary>
    public class CommandLineParams
    {
        // These always take the next argument as their value, even one that starts with '/'.
        private static readonly string[] ValueParams = { "/id", "/register", "/vismapath" };

        public string DocumentNumber { get; set; }
        public string Register { get; set; }
        public bool DisableGui { get; set; }
        public bool Shutdown { get; set; }
        public string VismaPath { get; set; }
        public bool Install { get; set; }

        /// <summary>
        /// Every "/param" given, lower case, with its value; a param without a value maps to "".
        /// </summary>
        public Dictionary<string, string> ParamPairs { get; set; } = new Dictionary<string, string>();

        public static CommandLineParams Parse(string[] args)
        {
            var result = new CommandLineParams();
            for (int i = 0; i < args.Length; i++)
            {
                if (!args[i].StartsWith("/"))
                    continue;

                string name = args[i].ToLowerInvariant();
                string value = string.Empty;
                if (i + 1 < args.Length && (ValueParams.Contains(name) || !args[i + 1].StartsWith("/")))
                {
                    value = args[++i];
                }
                result.ParamPairs[name] = value;
            }

            string found;
            result.DocumentNumber = result.ParamPairs.TryGetValue("/id", out found) ? found : null;
            result.Register = result.ParamPairs.TryGetValue("/register", out found) ? found : null;
            result.VismaPath = result.ParamPairs.TryGetValue("/vismapath", out found) ? found : null;
            result.DisableGui = result.ParamPairs.ContainsKey("/nogui");
            result.Shutdown = result.ParamPairs.ContainsKey("/shutdown");
            result.Install = result.ParamPairs.ContainsKey("/install");
            return result;
        }
    }
}
