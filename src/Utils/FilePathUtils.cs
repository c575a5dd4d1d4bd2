using System.IO;
using System.Linq;

namespace Raltanex.Utils
{
    public static class FilePathUtils
    {
        /// <summary>
        /// Replaces the characters a path may not hold, and with fileName also those a file name
        /// may not hold, by replacement.
        /// </summary>
        public static string ReplaceInvalidPathChars(string path, char replacement, bool fileName)
        {
            char[] invalid = fileName ? Path.GetInvalidPathChars().Union(Path.GetInvalidFileNameChars()).ToArray()
                                      : Path.GetInvalidPathChars();
            return new string(path.Select(c => invalid.Contains(c) ? replacement : c).ToArray());
        }
    }
}
