using System.IO;
using System.Reflection;

namespace DPABCommonClasses.Helpers
{
    public static class AssemblyInfo
    {
        /// <summary>
        /// File name of the running program, e.g. "valderix.exe".
        /// </summary>
        public static string ExeName => Path.GetFileName((Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).Location);
    }
}
