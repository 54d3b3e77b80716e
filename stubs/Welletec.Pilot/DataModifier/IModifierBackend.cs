// Stand-in for the server's backend contract: the server hands it to extensions, which read the
// database through it.
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.DataModifier
{
    public interface IModifierBackend
    {
        NMetadata GetMetadata();
        IReadOnlyDictionary<int, INType> GetTypes();
        INType GetType(int id);
        INObject GetObject(Guid id);
        INPerson CurrentPerson();
        INPerson GetPerson(int id);
        IReadOnlyDictionary<int, NOrganisationUnit> GetOrganisationUnits();
    }
}
