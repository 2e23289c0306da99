using System;
using System.IO;

namespace libEveMapNG.Utility
{
    /// <summary>
    /// Folders the library keeps its files in
    /// </summary>
    public static class Files
    {
        /// <summary>
        /// Fetches the library's own folder under the user's application data folder, created when
        /// missing
        /// </summary>
        public static string EVEMapDirectory
        {
            get
            {
                string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "libEveMapNG");
                Directory.CreateDirectory(folder);
                return folder;
            }
        }
    }
}
