using System.IO;

namespace Utilities
{
    public static class Files
    {
        /// <summary>
        /// True when the file name at the end of path, or the path itself, holds a character the
        /// file system rejects. Directory separators and a drive colon are allowed.
        /// </summary>
        public static bool FilePathHasInvalidChars(string path)
        {
            string name = path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            return path.IndexOfAny(Path.GetInvalidPathChars()) >= 0
                || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }
    }
}
