// Stand-in for the server SDK's metrics event data: a changeset and where it stands.
using System;

namespace Welletec.Pilot.Common
{
    public class ChangesetEventArgs : EventArgs
    {
        public Guid ChangesetIdentity { get; set; }
        public ChangesetStatus Status { get; set; }
    }
}
