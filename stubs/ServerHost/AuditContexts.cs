// Stand-in for Pilot-Server's audit event contexts, read from the events of the input file; an
// event of no known kind is a plain EventContext.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.ServerExtensions.SDK;
using Welletec.Pilot.StandIn;

namespace ServerHost
{
    public class EventContext : IBaseEventContext
    {
        public string Login { get; set; }
        public EventKind EventKind { get; set; }
        public DateTime ServerDateTime { get; set; }
        public string IpAddress { get; set; }

        /// <summary>Turns the event's stored objects into the server's objects.</summary>
        public virtual void Resolve(ModifierBackend backend)
        {
        }
    }

    public class PositionChangedContext : EventContext, IPositionChangedContext
    {
        public NOrganisationUnit Updated { get; set; }
    }

    public class PersonPositionChangedContext : EventContext, IPersonPositionChangedContext
    {
        public PersonOnPositionData PersonOnPositionData { get; set; }
    }

    public class ChangesetContext : EventContext, IChangesetContext
    {
        public Guid ObjectId { get; set; }
        /// <summary>Each change as the object before ("old", none for a creation) and after it ("new").</summary>
        [JsonProperty("changes")]
        public List<Dictionary<string, DbObject>> StoredChanges { get; set; } = new List<Dictionary<string, DbObject>>();
        [JsonIgnore]
        public IReadOnlyList<NChange> Changes { get; private set; }

        public override void Resolve(ModifierBackend backend)
        {
            Changes = StoredChanges.Select(c => new NChange(backend.ToObject(c.GetValueOrDefault("old")), backend.ToObject(c.GetValueOrDefault("new")))).ToList();
        }
    }

    public class LicenseContext : EventContext, ILicenseContext
    {
        public int LicenseType { get; set; }
        public int PersonId { get; set; }
    }

    public class FileContext : EventContext, IFileContext
    {
        public Guid FileId { get; set; }
        public string ObjectTitle { get; set; }
        public int TypeId { get; set; }
        public int PersonId { get; set; }
    }

    public class SnapshotContext : EventContext, ISnapshotContext
    {
        public int DeletedSnapshotsCount { get; set; }
        public Guid ObjectId { get; set; }
    }

    public class AuthenticationContext : EventContext, IAuthenticationContext
    {
        public string Message { get; set; }
    }

    public class MetadataContext : EventContext, IMetadataContext
    {
    }

    public class PersonChangedContext : EventContext, IPersonChangedContext
    {
        public int PersonId { get; set; }
        public IReadOnlyList<PersonChangeData> PersonChangeData { get; set; } = new List<PersonChangeData>();
    }
}
