/*
 * Looks up a share link's display state, or its raw definition, by id.
 */
using System;
using System.Threading.Tasks;
using PilotShare.Core;

namespace PilotShare.Server.Models
{
    public interface ILinkStateProvider
    {
        Task<State> GetStateLinkAsync(Guid linkId);
        Task<LinkDefinition> GetLinkDefinitionAsync(Guid linkId);
    }
}
