// Stand-in for the server's data classes: a user state that files and tasks can take.
using System;

namespace Welletec.Pilot.DataClasses
{
    public interface INUserState
    {
        Guid Id { get; }
        string Name { get; }
    }
}
