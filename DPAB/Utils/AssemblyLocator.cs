using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DPAB.Utils
{
    /// <summary>
    /// Loads assemblies that are not beside the exe, such as the accounting system's ADK wrapper,
    /// from the folders given to Init. A relative folder counts from the exe's folder; empty ones
    /// are passed over.
    /// </summary>
    public static class AssemblyLocator
    {
        private static string[] folders = new string[0];

        public static void Init(params string[] searchFolders)
        {
            folders = searchFolders.Where(f => !string.IsNullOrEmpty(f))
                .Select(f => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f)).ToArray();
            AppDomain.CurrentDomain.AssemblyResolve -= Resolve;
            AppDomain.CurrentDomain.AssemblyResolve += Resolve;
        }

        private static Assembly Resolve(object sender, ResolveEventArgs args)
        {
            var file = new AssemblyName(args.Name).Name + ".dll";
            var path = folders.Select(f => Path.Combine(f, file)).FirstOrDefault(File.Exists);
            return path == null ? null : Assembly.LoadFrom(path);
        }
    }
}
