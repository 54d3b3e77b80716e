/*
 * Loads a link definition, checks its password and zips every version file of the link into one
 * byte array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Welletec.Pilot.Server.Api;
using PilotShare.Core;

namespace PilotShare.Server.Models
{
    class FileLoaderService : IFileLoaderService
    {
        public async Task<byte[]> LoadFilesAsync(Guid linkId, string password)
        {
            var path = DirectoryProvider.GetVendorTempDirectory();

            // An unknown link throws KeyNotFoundException; a link that is not protected accepts
            // any password.
            var linkDefinition = await new LinkTask().LoadDefinitionAsync(linkId) ?? throw new KeyNotFoundException($"Link {linkId} not found");
            if (linkDefinition.PasswordProtected && linkDefinition.Password != password)
                throw new UnauthorizedAccessException("Wrong password");

            return ZipHelper.CreateZip(GetItems(linkDefinition, path));
        }


        /// <summary>
        /// This is a lazy iterator, so each file's Stream is opened only when CreateZip enumerates
        /// it.
        /// </summary>
        private IEnumerable<Item> GetItems(LinkDefinition definition, string path)
        {
            foreach (var file in definition.VersionFiles)
            {
                // Inside the zip, entries are grouped as
                // objectId/snapshotId/objectName/snapshotName.
                var zipEntryName = $"{file.ObjectId}/{file.FileSnapshotId}/{file.ObjectName}/{file.FileSnapshotName}";
                yield return new Item {Content = file.Stream(path), Path = zipEntryName};
            }
        }
    }
    
}
