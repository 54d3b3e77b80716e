// Stand-in for the server's modifier of one object.
using System;

namespace Welletec.Pilot.DataModifier
{
    public interface IObjectModifier
    {
        IObjectModifier SetFileState(Guid fileId, Guid stateId, DateTime snapshotCreated);

        IObjectModifier SetAttribute(string name, DateTime value);
    }
}
