// Stand-in for the server API's contract: the database, its objects, people and settings.
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.Server.Api.Contracts
{
    public interface IServerApi : IFileArchiveApi
    {
        List<DObject> GetObjects(Guid[] ids);
        DDatabaseInfo OpenDatabase();
        DDatabaseInfo GetDatabase(string database);
        DDatabaseInfo GetDatabaseInfo();
        DMetadata GetMetadata(long localVersion);
        DSettings GetPersonalSettings();
        DSettings GetCommonSettings();
        void ChangeSettings(DSettingsChange change);
        List<DChangeset> GetChangesets(long first, long last);
        DChangeset Change(DChangesetData changes);
        void ChangeAsync(DChangesetData changesetData);
        List<DPerson> LoadPeople();
        List<DPerson> LoadPeopleByIds(int[] ids);
        List<DOrganisationUnit> LoadOrganisationUnits();
        List<DOrganisationUnit> LoadOrganisationUnitsByIds(int[] ids);
        void AddSearch(DSearchDefinition searchDefinition);
        void RemoveSearch(Guid searchDefinitionId);
        void UpdatePerson(DPersonUpdateInfo updateInfo);
        void UpdateOrganisationUnit(DOrganisationUnitUpdateInfo updateInfo);
        IEnumerable<DHistoryItem> GetHistoryItems(Guid[] ids);
        void InvokeCommand(string commandName, Guid requestId, byte[] data);
        void SubscribeCustomNotification(string name);
        void UnsubscribeCustomNotification(string name);
        void SendCustomNotification(string name, byte[] data);
        IEnumerable<AccessRecord> LoadAccessRecords(Guid objectId);
    }
}
