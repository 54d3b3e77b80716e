// Stand-in for the client SDK's objects repository: the client's view of the server's types,
// people and objects.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.SDK
{
    public interface IObjectsRepository
    {
        /// <summary>The type with this name; null when there is none.</summary>
        IType GetType(string name);

        /// <summary>The person with this id; null when there is none.</summary>
        IPerson GetPerson(int id);

        /// <summary>Pushes each of the objects, and again whenever one of them changes.</summary>
        IObservable<IDataObject> SubscribeObjects(IEnumerable<Guid> ids);
    }
}
