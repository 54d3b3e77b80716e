using System;
using System.IO;
using Welletec.Pilot.Server.Api.Shares;

namespace PilotShare.Core
{
    public class VersionFile
    {
        public Guid ObjectId { get; set; }

        public Guid FileSnapshotId { get; set; }

        public string ObjectName { get; set; }

        public string FileSnapshotName { get; set; }

        public long Size { get; set; }

        /// <summary>
        /// Caches the snapshot under path, named by FileSnapshotId; it downloads only when the file
        /// is missing, and the caller disposes the returned stream.
        /// </summary>
        public Stream Stream(string path)
        {
            var file = System.IO.Path.Combine(path, FileSnapshotId.ToString());
            if (!File.Exists(file))
            {
                // Does nothing when path already exists.
                Directory.CreateDirectory(path);
                using (var fileRegistry = new FileRegistry())
                {
                    File.WriteAllBytes(file, fileRegistry.GetArchive(FileProvider.PeopleLinkUid).Download(FileSnapshotId, 0, (int) Size));
                }
            }
            return File.OpenRead(file);
        }
    }
}
