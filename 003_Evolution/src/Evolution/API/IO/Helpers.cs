using System;
using System.IO;
using System.Security.Cryptography;

namespace Evolution.API.IO
{
    /// <summary>
    /// File helpers used by the updater.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// The folder of the given file, ending in a directory separator.
        /// </summary>
        public static string Path(string FileName)
        {
            string folder = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FileName));
            return folder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()) ? folder : folder + System.IO.Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// MD5 of the file's bytes as upper-case hex, compared with the update list's CRC column.
        /// </summary>
        public static string ComputeHash(string FileName)
        {
            using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", string.Empty);
        }
    }
}
