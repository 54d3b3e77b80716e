// Stand-in for the desktop client's objects repository: the types, people and objects of the
// stand-in database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using Welletec.Pilot.SDK;
using Welletec.Pilot.StandIn;

namespace ClientHost
{
    public class ObjectsRepository : IObjectsRepository
    {
        private readonly PilotDatabase _database;

        public ObjectsRepository(PilotDatabase database)
        {
            _database = database;
        }

        public IType GetType(string name) => ToType(_database.FindType(name));

        public IPerson GetPerson(int id)
        {
            var person = _database.GetPerson(id);
            return person == null ? null : new Person(person.Login);
        }

        /// <summary>Pushes each object that exists, once: nothing changes them here.</summary>
        public IObservable<IDataObject> SubscribeObjects(IEnumerable<Guid> ids)
        {
            return Observable.Defer(() => ids.Select(_database.GetObject).Where(o => o != null).Select(ToDataObject).ToObservable());
        }

        private IDataObject ToDataObject(DbObject obj) => new DataObject(
            obj.Id,
            _database.GetTitle(obj),
            ToType(_database.GetType(obj.TypeId)),
            GetPerson(obj.CreatorId),
            obj.Created,
            _database.GetChildren(obj.Id).ToDictionary(child => child.Id, child => child.TypeId),
            DataState.Existed,
            SynchronizationState.Synchronized);

        private static IType ToType(DbType type) => type == null ? null : new ObjectType(type.Id, type.Title);

        private record ObjectType(int Id, string Title) : IType;

        private record Person(string Login) : IPerson;

        private record DataObject(Guid Id, string DisplayName, IType Type, IPerson Creator, DateTime Created,
            IDictionary<Guid, int> TypesByChildren, DataState State, SynchronizationState SynchronizationState) : IDataObject;
    }
}
