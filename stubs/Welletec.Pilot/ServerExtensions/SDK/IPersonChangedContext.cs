// Stand-in for the server SDK's audit context of a person created, changed or deleted.
using System.Collections.Generic;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IPersonChangedContext : IBaseEventContext
    {
        int PersonId { get; }
        IReadOnlyList<PersonChangeData> PersonChangeData { get; }
    }
}
