// Stand-in for Pilot-Server's modifier: applies an activity's edits to the stand-in database at
// once and prints each of them.
using System;
using System.IO;
using System.Linq;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.DataModifier;
using Welletec.Pilot.StandIn;

namespace ServerHost
{
    public class Modifier : IModifierBase
    {
        private readonly PilotDatabase _db;
        private readonly TextWriter _output;

        public Modifier(PilotDatabase db, TextWriter output)
        {
            _db = db;
            _output = output;
        }

        public int ChangeCount { get; private set; }

        public IObjectModifier EditObject(INObject obj) => new ObjectModifier(this, _db.GetObject(obj.Id));

        private void Report(DbObject obj, string change)
        {
            ChangeCount++;
            _output.WriteLine($"  object {obj.Id} \"{_db.GetTitle(obj)}\": {change}");
        }

        private class ObjectModifier : IObjectModifier
        {
            private readonly Modifier _modifier;
            private readonly DbObject _obj;

            public ObjectModifier(Modifier modifier, DbObject obj)
            {
                _modifier = modifier;
                _obj = obj;
            }

            public IObjectModifier SetFileState(Guid fileId, Guid stateId, DateTime snapshotCreated)
            {
                var file = _obj.PreviousFileSnapshots.Append(_obj.ActualFileSnapshot)
                    .Where(s => s.Created == snapshotCreated)
                    .SelectMany(s => s.Files)
                    .FirstOrDefault(f => f.Id == fileId)
                    ?? throw new InvalidOperationException($"File {fileId} of the snapshot of {snapshotCreated:s} not found");
                var oldState = file.StateId;
                file.StateId = stateId;
                _modifier.Report(_obj, $"file {file.Name}: state {StateName(oldState)} -> {StateName(stateId)}");
                return this;
            }

            public IObjectModifier SetAttribute(string name, DateTime value)
            {
                _obj.Attributes.TryGetValue(name, out var oldValue);
                _obj.Attributes[name] = value;
                _modifier.Report(_obj, $"{name}: {Format(oldValue)} -> {Format(value)}");
                return this;
            }

            private string StateName(Guid id) => _modifier._db.UserStates.FirstOrDefault(s => s.Id == id)?.Name ?? "none";

            private static string Format(object value) => value is DateTime date ? date.ToString("yyyy-MM-dd HH:mm") : Convert.ToString(value);
        }
    }
}
