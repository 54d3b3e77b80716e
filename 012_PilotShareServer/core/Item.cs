using System.IO;

namespace PilotShare.Core
{
    public class Item
    {
        /// <summary>
        /// ZipHelper.CreateZip disposes this stream once it is copied into the archive.
        /// </summary>
        public Stream Content { get; set; }

        public string Path { get; set; }
    }
}
