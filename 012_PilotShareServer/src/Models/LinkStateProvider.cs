/*
 * Maps a link definition to the State shown on the file page, or hands back the raw definition.
 */
using Welletec.Pilot.Server.Api;
using PilotShare.Core;
using System;
using System.Threading.Tasks;

namespace PilotShare.Server.Models
{
    class LinkStateProvider : ILinkStateProvider
    {
        public async Task<State> GetStateLinkAsync(Guid linkId)
        {
            var linkDefinition = await new LinkTask().LoadDefinitionAsync(linkId);

            if (linkDefinition == null)
            {
                // A missing link yields the shared UnknownError sentinel, which FilesController
                // compares by reference.
                return State.UnknownError;
            }

            // Progress, FileUrl and ErrorMessage stay unset here.
            return new State
            {
                Id = linkId,
                FileName = linkDefinition.ShareFile,
                FileSize = linkDefinition.FileSize(),
                SharedBy = linkDefinition.SharedBy,
                NeedPassword = linkDefinition.PasswordProtected
            };
        }

        public Task<LinkDefinition> GetLinkDefinitionAsync(Guid linkId)
        {
            return new LinkTask().LoadDefinitionAsync(linkId);
        }
    }
}
