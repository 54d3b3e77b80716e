/*
 * Builds the application's folder paths from its base directory and creates the storage and system
 * temp folders on demand.
 */
using System.Diagnostics;
using System.IO;

namespace PilotShare.Server.Models
{
    public class DirectoryProvider
    {
        /// <summary>
        /// Path.GetDirectoryName drops the trailing separator from AppContext.BaseDirectory.
        /// </summary>
        public static string CurrentDirectory { get => Path.GetDirectoryName(System.AppContext.BaseDirectory); }

        public static string GetTempDirectory()
        {
            // Joins with a literal backslash, unlike the Path.Combine calls below.
            return $"{DirectoryProvider.CurrentDirectory}\\temp";
        }

        public static string GetStoragePath(System.Guid fileId, string archiveRootFolder)
        {
            var id = fileId.ToString();
            // The first four characters of the id become nested folders, so an id starting 3f2a is
            // stored under root/3/f/2/a/ followed by the full id.
            var path = Path.Combine(
            archiveRootFolder,
            Path.Combine(
                Path.Combine(
                    Path.Combine(id[0].ToString(), id[1].ToString()), id[2].ToString()), id[3].ToString()));
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return Path.Combine(path, fileId.ToString());
        }

        public static string GetTempPath()
        {
            var path = Path.GetTempPath();
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
            return path;
        }

        public static string GetVendorTempDirectory()
        {
            return $"{GetTempDirectory()}\\Vendors";
        }
    }
}
