// Stand-in for Pilot-Server's data: the server's objects, files, types, states and people, as the
// backend reads them from the stand-in database.
using System;
using System.Collections.Generic;
using Welletec.Pilot.DataClasses;

namespace ServerHost
{
    public sealed record NObject(Guid Id, int TypeId, IReadOnlyDictionary<string, DValue> Attributes, IReadOnlyList<NRelation> Relations,
        IReadOnlyList<NChild> Children, NFilesSnapshot ActualFileSnapshot, IReadOnlyList<NFilesSnapshot> PreviousFileSnapshots) : INObject;

    public sealed record NFile(Guid Id, string Name, Guid StateId, IReadOnlyList<NSignatureRequest> SignatureRequests) : INFile;

    public sealed record NType(string Name, bool IsTask, IReadOnlyList<string> TitleAttributes) : INType
    {
        public bool IsTaskType() => IsTask;
    }

    public sealed record NUserState(Guid Id, string Name) : INUserState;

    public sealed record NPerson(string Login, string DisplayName) : INPerson;
}
