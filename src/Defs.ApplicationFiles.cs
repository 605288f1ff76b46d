namespace valderix
{
    internal partial class Defs
    {
        /// <summary>
        /// The files that GetApplicationFile names; the program has none yet.
        /// </summary>
        public enum ApplicationFiles
        {
        }
    }
}
