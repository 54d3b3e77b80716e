using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace PilotShare.Core
{
    public static class ZipHelper
    {
        public static byte[] CreateZip(IEnumerable<Item> items)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new ZipArchive(output, ZipArchiveMode.Create))
                {
                    foreach (var item in items)
                    {
                        // Each item's stream is disposed after copying, so an item can't be zipped
                        // twice.
                        using (var content = item.Content)
                        using (var entry = zip.CreateEntry(item.Path).Open())
                        {
                            content.CopyTo(entry);
                        }
                    }
                }
                // Read only after the archive is disposed, since ZipArchive writes its central
                // directory on dispose.
                return output.ToArray();
            }
        }
    }
}
