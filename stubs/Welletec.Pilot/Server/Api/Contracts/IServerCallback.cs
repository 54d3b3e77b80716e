// Stand-in for the maker's callback contract through which Pilot-Server notifies a connected
// client; the client implements it and hands it to PilotServerApi.Start.
using System;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Transport;

namespace Welletec.Pilot.Server.Api.Contracts
{
    public interface IServerCallback
    {
        void NotifyChangeset(DChangeset changeset);
        void NotifyOrganisationUnitChangeset(OrganisationUnitChangeset changeset);
        void NotifyPersonChangeset(PersonChangeset changeset);
        void NotifyDMetadataChangeset(DMetadataChangeset changeset);
        void NotifySearchResult(DSearchResult searchResult);
        void NotifyGeometrySearchResult(DGeometrySearchResult searchResult);
        void NotifyDNotificationChangeset(DNotificationChangeset changeset);
        void NotifyCommandResult(Guid requestId, byte[] data, ServerCommandResult result);
        void NotifyChangeAsyncCompleted(DChangeset changeset);
        void NotifyChangeAsyncError(Guid identity, ProtoExceptionInfo exception);
        void NotifyCustomNotification(string name, byte[] data);
    }
}
