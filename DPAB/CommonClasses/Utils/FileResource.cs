using System;
using System.IO;

namespace DPABCommonClasses.Utils
{
    /// <summary>
    /// A temporary file that is removed again on Dispose.
    /// </summary>
    public class FileResource : IDisposable
    {
        public string Filename { get; } = Path.GetTempFileName();

        public void Dispose()
        {
            if (File.Exists(Filename))
                File.Delete(Filename);
        }
    }
}
