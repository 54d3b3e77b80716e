/*
 * Loads a share link definition in two steps. It first asks the local link-management endpoint for
 * the list of known link ids. It then reads the link file stored with the link's object on the
 * remote server and deserializes it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.Server.Api.Shares;
using PilotShare.Core;

namespace PilotShare.Server.Models
{
    public class LinkTask
    {
        public Task<LinkDefinition> LoadDefinitionAsync(Guid linkId)
        {
            try
            {
                var data = WebRequestHelper.Request("http://localhost:5000/api/managelinks/get");
                // An id that is absent from the list yields a null definition rather than an
                // exception, and so does a FileArchiveException.
                if (!data.Deserialize<Guid>().Contains(linkId))
                    return Task.FromResult<LinkDefinition>(null);
                return DoLoadLinkDefinition(linkId);
            }
            catch (FileArchiveException)
            {
                return Task.FromResult<LinkDefinition>(null);
            }
        }

        private Task<LinkDefinition> DoLoadLinkDefinition(Guid linkDefinitionId)
        {
            using (var wrapper = new ServerApiWrapper())
            using (var fileRegistry = new FileRegistry())
            {
                wrapper.Connect();
                var linkDefinitionXmlObject = wrapper.OpenDatabase().LoadObject(linkDefinitionId);
                // Single throws unless exactly one attached file matches the link file name,
                // compared without regard to case.
                var linkDefinitionXml = linkDefinitionXmlObject.Files.Single(file => String.Equals(file.Name,
                    FileProvider.LinkFileName, StringComparison.OrdinalIgnoreCase));
                // The bytes are fully downloaded before the using blocks dispose the connection
                // and the registry.
                var bytes = fileRegistry.GetArchive(FileProvider.PeopleLinkUid).Download(linkDefinitionXml.Id, 0,
                    (int) linkDefinitionXml.Size);
                return LinkDefinition.DeserializeAsync(bytes);
            }
        }
    }

}
