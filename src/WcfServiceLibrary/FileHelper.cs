/*
 * File helpers: opening a file for shared reading, telling lock failures apart from other IO
 * errors, and turning names into usable file names.
 */
namespace WcfServiceLibrary
{
    using System.IO;
    using System.Linq;

    public static class FileHelper
    {
        const int ERROR_SHARING_VIOLATION = 32;
        const int ERROR_LOCK_VIOLATION = 33;

        /// <summary>
        /// Opens the file for reading; others may read it too.
        /// </summary>
        public static FileStream OpenFileStream(string path, FileMode mode)
        {
            return new FileStream(path, mode, FileAccess.Read, FileShare.Read);
        }

        public static bool IsFileLocked(IOException ex)
        {
            // The low 16 bits of HResult hold the system error code that is compared with the two
            // constants above.
            var code = ex.HResult & 0xFFFF;
            return code == ERROR_SHARING_VIOLATION || code == ERROR_LOCK_VIOLATION;
        }

        public static string ValidFileName(string name)
        {
            if (name == null)
                return null;
            var invalid = Path.GetInvalidFileNameChars();
            // Each invalid character becomes '_', so the length stays the same; for example "a/b"
            // becomes "a_b".
            return new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
        }
    }
}
