// Stand-in for what Pilot-Server holds: the stand-in database, one JSON file named by the
// environment variable PILOT_DATA. Every stand-in that plays the server or the client's
// repository reads it through this class.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace Welletec.Pilot.StandIn
{
    public class PilotDatabase
    {
        public const string PathVariable = "PILOT_DATA";

        private static readonly ConcurrentDictionary<string, PilotDatabase> Opened = new ConcurrentDictionary<string, PilotDatabase>();

        public List<DbPerson> People { get; set; } = new List<DbPerson>();
        public List<DbOrganisationUnit> OrganisationUnits { get; set; } = new List<DbOrganisationUnit>();
        public List<DbType> Types { get; set; } = new List<DbType>();
        public List<DbUserState> UserStates { get; set; } = new List<DbUserState>();
        public List<DbObject> Objects { get; set; } = new List<DbObject>();
        /// <summary>File bodies by file id: plain text, or "base64:" and the bytes in base 64.</summary>
        public Dictionary<Guid, string> FileBodies { get; set; } = new Dictionary<Guid, string>();
        public List<DbChat> Chats { get; set; } = new List<DbChat>();
        /// <summary>The registered URL handlers: callback URL by handler name.</summary>
        public Dictionary<string, Uri> UrlHandlers { get; set; } = new Dictionary<string, Uri>();

        /// <summary>
        /// The database of the file that PILOT_DATA names, loaded once per path and shared by every
        /// stand-in of this process, so that a change one of them makes is seen by the others.
        /// </summary>
        public static PilotDatabase Open()
        {
            var path = Environment.GetEnvironmentVariable(PathVariable);
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException($"Set {PathVariable} to the stand-in database file");
            return Opened.GetOrAdd(Path.GetFullPath(path), Load);
        }

        public static PilotDatabase Load(string path)
        {
            return JsonConvert.DeserializeObject<PilotDatabase>(File.ReadAllText(path)) ?? new PilotDatabase();
        }

        /// <summary>The person with this login and password; null when either is wrong.</summary>
        public DbPerson Authenticate(string login, string password)
        {
            return People.FirstOrDefault(p => !p.IsDeleted
                && string.Equals(p.Login, login, StringComparison.OrdinalIgnoreCase)
                && p.Password == password);
        }

        public DbPerson GetPerson(int id) => People.FirstOrDefault(p => p.Id == id);

        public DbPerson FindPerson(string login) =>
            People.FirstOrDefault(p => string.Equals(p.Login, login, StringComparison.OrdinalIgnoreCase));

        public DbType GetType(int id) => Types.FirstOrDefault(t => t.Id == id);

        public DbType FindType(string name) => Types.FirstOrDefault(t => t.Name == name);

        public DbObject GetObject(Guid id) => Objects.FirstOrDefault(o => o.Id == id);

        public IEnumerable<DbObject> GetChildren(Guid id) => Objects.Where(o => o.ParentId == id);

        /// <summary>The title of an object: the values of its type's title attributes, joined by spaces.</summary>
        public string GetTitle(DbObject obj)
        {
            var type = GetType(obj.TypeId);
            var values = (type?.TitleAttributes ?? new List<string>())
                .Where(obj.Attributes.ContainsKey)
                .Select(name => Convert.ToString(obj.Attributes[name]));
            return string.Join(" ", values);
        }

        public byte[] GetFileBody(Guid fileId)
        {
            if (!FileBodies.TryGetValue(fileId, out var body))
                return null;
            return body.StartsWith("base64:")
                ? Convert.FromBase64String(body.Substring("base64:".Length))
                : Encoding.UTF8.GetBytes(body);
        }
    }

    public class DbPerson
    {
        public int Id { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        public string DisplayName { get; set; }
        public bool IsDeleted { get; set; }
    }

    public class DbOrganisationUnit
    {
        public int Id { get; set; }
        public string Title { get; set; }
        /// <summary>Days off of the unit's working calendar, beside the weekends.</summary>
        public List<DateTime> DaysOff { get; set; } = new List<DateTime>();
    }

    public class DbType
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public bool IsTask { get; set; }
        /// <summary>The attributes whose values make an object's title, in order.</summary>
        public List<string> TitleAttributes { get; set; } = new List<string>();
    }

    public class DbUserState
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class DbObject
    {
        public Guid Id { get; set; }
        public Guid ParentId { get; set; }
        public int TypeId { get; set; }
        public int CreatorId { get; set; }
        public DateTime Created { get; set; }
        /// <summary>
        /// Attribute values as JSON gives them: strings, numbers (long, double), dates (ISO
        /// strings are read as DateTime) and arrays (JArray).
        /// </summary>
        public Dictionary<string, object> Attributes { get; set; } = new Dictionary<string, object>();
        public List<DbRelation> Relations { get; set; } = new List<DbRelation>();
        public DbFileSnapshot ActualFileSnapshot { get; set; } = new DbFileSnapshot();
        public List<DbFileSnapshot> PreviousFileSnapshots { get; set; } = new List<DbFileSnapshot>();
    }

    public class DbRelation
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        /// <summary>The relation's kind, as the SDK's RelationType names it (e.g. "ERRAND").</summary>
        public string Type { get; set; }
        public Guid TargetId { get; set; }
    }

    public class DbFileSnapshot
    {
        public DateTime Created { get; set; }
        public List<DbFile> Files { get; set; } = new List<DbFile>();
    }

    public class DbFile
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
        public Guid StateId { get; set; }
        public List<DbSignatureRequest> SignatureRequests { get; set; } = new List<DbSignatureRequest>();
    }

    public class DbSignatureRequest
    {
        public string Role { get; set; }
        public bool IsAdvancementRequired { get; set; }
        public List<DbSign> Signs { get; set; } = new List<DbSign>();
    }

    public class DbSign
    {
        public int PersonId { get; set; }
        public DateTime Date { get; set; }
    }

    public class DbChat
    {
        public Guid Id { get; set; }
        /// <summary>The object that the chat is about, if any.</summary>
        public Guid ObjectId { get; set; }
        public List<DbMessage> Messages { get; set; } = new List<DbMessage>();
    }

    public class DbMessage
    {
        public Guid Id { get; set; }
        /// <summary>The message's kind, as the SDK's MessageType names it (e.g. "TextMessage", "History").</summary>
        public string Type { get; set; }
        public int CreatorId { get; set; }
        public DateTime ClientDateUtc { get; set; }
        public string Text { get; set; }
        /// <summary>The message that this one edits or answers, if any.</summary>
        public Guid RelatedMessageId { get; set; }
    }
}
