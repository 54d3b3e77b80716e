using System.Diagnostics;
using System.IO;

namespace PilotShare.Server.Models
{
    public class DirectoryProvider
    {
        public static string CurrentDirectory { get => Path.GetDirectoryName(System.AppContext.BaseDirectory); }

        public static string GetTempDirectory()
        {
            return $"{DirectoryProvider.CurrentDirectory}\\temp";
        }

        public static string GetStoragePath(System.Guid fileId, string archiveRootFolder)
        {
            var s = fileId.ToString();
            var path = Path.Combine(
            archiveRootFolder,
            Path.Combine(
                Path.Combine(
                    Path.Combine(s[0].ToString(), s[1].ToString()), s[2].ToString()), s[3].ToString()));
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
