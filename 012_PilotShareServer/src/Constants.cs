/*
 * Static localized strings set once in Startup.Configure; FilesController reads
 * LocalizeDownloadFile.
 */
namespace PilotShare.Server
{
    public class Constants
    {
        public static string LocalizeTitle;
        public static string LocalizeVersion;
        public static string LocalizeDownloadFile;
    }
}
