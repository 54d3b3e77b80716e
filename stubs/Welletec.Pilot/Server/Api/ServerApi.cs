// Stand-in for the maker's server API client: runs in-process on the stand-in database instead of
// dialing the server's address, and signs in against the database's people.
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public class ServerApi : IServerApi
    {
        private readonly PilotDatabase _database;

        public ServerApi(string url, string login, string password, int licenseCode)
        {
            _database = PilotDatabase.Open();
            if (_database.Authenticate(login, password) == null)
                throw new UnauthorizedAccessException($"Wrong login or password for {url}");
        }

        public DDatabaseInfo OpenDatabase() => new DDatabaseInfo { Database = _database };

        /// <summary>
        /// In this stub this member and every one after it only throw NotSupportedException, so
        /// only the constructor and OpenDatabase do any work; the real client sends each of these
        /// requests to the server.
        /// </summary>
        public byte[] GetFileChunk(Guid id, long pos, int count) => throw NotSupported(nameof(GetFileChunk));
        public List<DObject> GetObjects(Guid[] ids) => throw NotSupported(nameof(GetObjects));
        public DDatabaseInfo GetDatabase(string database) => throw NotSupported(nameof(GetDatabase));
        public DDatabaseInfo GetDatabaseInfo() => throw NotSupported(nameof(GetDatabaseInfo));
        public DMetadata GetMetadata(long localVersion) => throw NotSupported(nameof(GetMetadata));
        public DSettings GetPersonalSettings() => throw NotSupported(nameof(GetPersonalSettings));
        public DSettings GetCommonSettings() => throw NotSupported(nameof(GetCommonSettings));
        public void ChangeSettings(DSettingsChange change) => throw NotSupported(nameof(ChangeSettings));
        public List<DChangeset> GetChangesets(long first, long last) => throw NotSupported(nameof(GetChangesets));
        public DChangeset Change(DChangesetData changes) => throw NotSupported(nameof(Change));
        public void ChangeAsync(DChangesetData changesetData) => throw NotSupported(nameof(ChangeAsync));
        public void PutFileChunk(Guid id, byte[] buffer, long pos) => throw NotSupported(nameof(PutFileChunk));
        public long GetFilePosition(Guid id) => throw NotSupported(nameof(GetFilePosition));
        public void PutFileInArchive(DFileBody fileBody) => throw NotSupported(nameof(PutFileInArchive));
        public List<DPerson> LoadPeople() => throw NotSupported(nameof(LoadPeople));
        public List<DPerson> LoadPeopleByIds(int[] ids) => throw NotSupported(nameof(LoadPeopleByIds));
        public List<DOrganisationUnit> LoadOrganisationUnits() => throw NotSupported(nameof(LoadOrganisationUnits));
        public List<DOrganisationUnit> LoadOrganisationUnitsByIds(int[] ids) => throw NotSupported(nameof(LoadOrganisationUnitsByIds));
        public void AddSearch(DSearchDefinition searchDefinition) => throw NotSupported(nameof(AddSearch));
        public void RemoveSearch(Guid searchDefinitionId) => throw NotSupported(nameof(RemoveSearch));
        public void UpdatePerson(DPersonUpdateInfo updateInfo) => throw NotSupported(nameof(UpdatePerson));
        public void UpdateOrganisationUnit(DOrganisationUnitUpdateInfo updateInfo) => throw NotSupported(nameof(UpdateOrganisationUnit));
        public IEnumerable<DHistoryItem> GetHistoryItems(Guid[] ids) => throw NotSupported(nameof(GetHistoryItems));
        public void InvokeCommand(string commandName, Guid requestId, byte[] data) => throw NotSupported(nameof(InvokeCommand));
        public void SubscribeCustomNotification(string name) => throw NotSupported(nameof(SubscribeCustomNotification));
        public void UnsubscribeCustomNotification(string name) => throw NotSupported(nameof(UnsubscribeCustomNotification));
        public void SendCustomNotification(string name, byte[] data) => throw NotSupported(nameof(SendCustomNotification));
        public IEnumerable<AccessRecord> LoadAccessRecords(Guid objectId) => throw NotSupported(nameof(LoadAccessRecords));

        private static NotSupportedException NotSupported(string member) =>
            new NotSupportedException($"ServerApi.{member} is not served by the stand-in");
    }
}
