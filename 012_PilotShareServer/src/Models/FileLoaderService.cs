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
            var vendor = $"{DirectoryProvider.GetVendorTempDirectory()}";

            var linkDefinition = await new LinkTask().LoadDefinitionAsync(linkId) ?? throw new KeyNotFoundException($"Link {linkId} not found");
            if (linkDefinition.PasswordProtected && linkDefinition.Password != password)
                throw new UnauthorizedAccessException("Wrong password");

            var path = vendor;

            var content = ZipHelper.CreateZip(Get(linkDefinition, path));

            return content;
        }


        private IEnumerable<PilotShare.Core.Item> Get(LinkDefinition definition, string path)
        {
            foreach (var f in definition.VersionFiles)
            {
                var zipEntryName = $"{f.ObjectId}/{f.FileSnapshotId}/{f.ObjectName}/{f.FileSnapshotName}";
                yield return new Item {Content = f.Stream(path), Path = zipEntryName};
            }
        }
    }
    
}
