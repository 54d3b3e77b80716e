// Stand-in for Pilot-Server's modifier backend: reads the stand-in database.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.DataModifier;
using Welletec.Pilot.StandIn;

namespace ServerHost
{
    public class ModifierBackend : IModifierBackend
    {
        private readonly PilotDatabase _db;
        private readonly string _login;

        /// <param name="login">The login of the person whose action the server handles, if any.</param>
        public ModifierBackend(PilotDatabase db, string login)
        {
            _db = db;
            _login = login;
        }

        public NMetadata GetMetadata() =>
            new NMetadata(_db.UserStates.Select(s => (INUserState)new NUserState(s.Id, s.Name)).ToList());

        public IReadOnlyDictionary<int, INType> GetTypes() => _db.Types.ToDictionary(t => t.Id, t => ToType(t));

        public INType GetType(int id) => ToType(_db.GetType(id));

        public INObject GetObject(Guid id) => ToObject(_db.GetObject(id));

        public INPerson CurrentPerson() => ToPerson(_login == null ? null : _db.FindPerson(_login));

        public INPerson GetPerson(int id) => ToPerson(_db.GetPerson(id));

        public IReadOnlyDictionary<int, NOrganisationUnit> GetOrganisationUnits() =>
            _db.OrganisationUnits.ToDictionary(u => u.Id, u => new NOrganisationUnit(u.Title));

        public INObject ToObject(DbObject o)
        {
            if (o == null)
                return null;
            return new NObject(o.Id, o.TypeId,
                o.Attributes.ToDictionary(a => a.Key, a => ToValue(a.Value)),
                o.Relations.Select(r => new NRelation(r.Id, r.Name, Enum.Parse<RelationType>(r.Type ?? nameof(RelationType.CUSTOM), true), r.TargetId)).ToList(),
                _db.GetChildren(o.Id).Select(c => new NChild(c.Id, c.TypeId)).ToList(),
                ToSnapshot(o.ActualFileSnapshot),
                o.PreviousFileSnapshots.Select(ToSnapshot).ToList());
        }

        private static NFilesSnapshot ToSnapshot(DbFileSnapshot s) =>
            new NFilesSnapshot(s.Created, s.Files.Select(f => (INFile)new NFile(f.Id, f.Name, f.StateId,
                f.SignatureRequests.Select(r => new NSignatureRequest(r.Role, r.IsAdvancementRequired,
                    r.Signs.Select(x => new NSign(x.PersonId, x.Date)).ToList())).ToList())).ToList());

        private static DValue ToValue(object value)
        {
            switch (value)
            {
                case DateTime date:
                    return new DValue { DateValue = date };
                case long number:
                    return new DValue { IntValue = number };
                case JArray array:
                    return new DValue { ArrayIntValue = array.Select(x => (int)x).ToArray() };
                default:
                    var text = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                    return new DValue { StrValue = text, GuidValue = Guid.TryParse(text, out var id) ? id : null };
            }
        }

        private static INType ToType(DbType t) => t == null ? null : new NType(t.Name, t.IsTask, t.TitleAttributes);

        private static INPerson ToPerson(DbPerson p) => p == null ? null : new NPerson(p.Login, p.DisplayName);
    }
}
