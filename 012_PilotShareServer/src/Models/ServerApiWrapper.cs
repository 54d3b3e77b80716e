/*
 * Wraps a remote ServerApi built from appsettings.json and forwards each of its IServerApi and
 * IFileArchiveApi members to it unchanged. Connect must run first, because each forwarder
 * dereferences the inner instance that only Connect assigns. Dispose releases that instance when
 * it is disposable. Callers either use the wrapper in using blocks or receive it already connected
 * from RemoteServices.
 */
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.Server.Api.Contracts;
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace PilotShare.Server.Models
{
    /// <summary>
    /// Implementing both interfaces lets one connected object serve as either one, which is how
    /// RemoteServices returns it from both getters.
    /// </summary>
    public class ServerApiWrapper : IServerApi, IFileArchiveApi, IDisposable
    {
        /// <summary>
        /// Null until Connect runs, and replaced by each Connect call.
        /// </summary>
        private IServerApi _serverApi;

        /// <summary>
        /// Each call rereads the settings file, so a change is picked up by the next connection.
        /// </summary>
        public void Connect()
        {
            // Reads appsettings.json from the base directory directly, so only that file's values
            // apply, not other configuration sources the host registers.
            var configuration = new ConfigurationBuilder()
                .SetBasePath(DirectoryProvider.CurrentDirectory)
                .AddJsonFile("appsettings.json")
                .Build();
            // A missing AuthSettings section makes Get return null, and the next line then throws.
            var authSettings = configuration.GetSection(nameof(AuthSettings)).Get<AuthSettings>();
            // The connection is built from the section's Url, Login, Password and LicenseCode, in
            // that argument order.
            _serverApi = new ServerApi(authSettings.Url, authSettings.Login, authSettings.Password, authSettings.LicenseCode);
        }

        /// <summary>
        /// FileLoader calls this with offset 0 and the full file size as the count.
        /// </summary>
        public byte[] GetFileChunk(Guid id, Int64 pos, Int32 count)
        {
            return _serverApi.GetFileChunk(id, pos, count);
        }

        public List<DObject> GetObjects(Guid[] ids)
        {
            return _serverApi.GetObjects(ids);
        }

        /// <summary>
        /// LinkTask calls this to reach LoadObject on the opened database.
        /// </summary>
        public DDatabaseInfo OpenDatabase()
        {
            return _serverApi.OpenDatabase();
        }

        public DDatabaseInfo GetDatabase(string database)
        {
            return _serverApi.GetDatabase(database);
        }

        public DDatabaseInfo GetDatabaseInfo()
        {
            return _serverApi.GetDatabaseInfo();
        }

        public DMetadata GetMetadata(long localVersion)
        {
            return _serverApi.GetMetadata(localVersion);
        }

        public DSettings GetPersonalSettings()
        {
            return _serverApi.GetPersonalSettings();
        }

        public DSettings GetCommonSettings()
        {
            return _serverApi.GetCommonSettings();
        }

        public void ChangeSettings(DSettingsChange change)
        {
            _serverApi.ChangeSettings(change);
        }

        public List<DChangeset> GetChangesets(long first, long last)
        {
            return _serverApi.GetChangesets(first, last);
        }

        public DChangeset Change(DChangesetData changes)
        {
            return _serverApi.Change(changes);
        }

        public void ChangeAsync(DChangesetData changesetData)
        {
            _serverApi.ChangeAsync(changesetData);
        }

        public void PutFileChunk(Guid id, byte[] buffer, Int64 pos)
        {
            _serverApi.PutFileChunk(id, buffer, pos);
        }

        public Int64 GetFilePosition(Guid id)
        {
            return _serverApi.GetFilePosition(id);
        }

        public void PutFileInArchive(DFileBody fileBody)
        {
            _serverApi.PutFileInArchive(fileBody);
        }

        public List<DPerson> LoadPeople()
        {
            return _serverApi.LoadPeople();
        }

        public List<DPerson> LoadPeopleByIds(Int32[] ids)
        {
            return _serverApi.LoadPeopleByIds(ids);
        }

        public List<DOrganisationUnit> LoadOrganisationUnits()
        {
            return _serverApi.LoadOrganisationUnits();
        }

        public List<DOrganisationUnit> LoadOrganisationUnitsByIds(Int32[] ids)
        {
            return _serverApi.LoadOrganisationUnitsByIds(ids);
        }

        public void AddSearch(DSearchDefinition searchDefinition)
        {
            _serverApi.AddSearch(searchDefinition);
        }

        public void RemoveSearch(Guid searchDefinitionId)
        {
            _serverApi.RemoveSearch(searchDefinitionId);
        }

        public void UpdatePerson(DPersonUpdateInfo updateInfo)
        {
            _serverApi.UpdatePerson(updateInfo);
        }

        public void UpdateOrganisationUnit(DOrganisationUnitUpdateInfo updateInfo)
        {
            _serverApi.UpdateOrganisationUnit(updateInfo);
        }

        public IEnumerable<DHistoryItem> GetHistoryItems(Guid[] ids)
        {
            return _serverApi.GetHistoryItems(ids);
        }

        public void InvokeCommand(string commandName, Guid requestId, byte[] data)
        {
            _serverApi.InvokeCommand(commandName, requestId, data);
        }

        public void SubscribeCustomNotification(string name)
        {
            _serverApi.SubscribeCustomNotification(name);
        }

        public void UnsubscribeCustomNotification(string name)
        {
            _serverApi.UnsubscribeCustomNotification(name);
        }

        public void SendCustomNotification(string name, byte[] data)
        {
            _serverApi.SendCustomNotification(name, data);
        }

        public IEnumerable<AccessRecord> LoadAccessRecords(Guid objectId)
        {
            return _serverApi.LoadAccessRecords(objectId);
        }

        /// <summary>
        /// The null-conditional cast skips disposal when Connect never ran or the inner API is not
        /// disposable.
        /// </summary>
        public void Dispose()
        {
            (_serverApi as IDisposable)?.Dispose();
        }
    }
}
