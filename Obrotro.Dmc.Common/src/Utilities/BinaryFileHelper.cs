using System.IO;

namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// Reads binary files.
    /// </summary>
    public static class BinaryFileHelper
    {
        /// <summary>
        /// Reads the whole content of a file.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <returns>The file's bytes.</returns>
        public static byte[] ReadFromFile(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}
