/*
 * Feeds audit events through the server host to the AddAdditionalInfoToLog appender over a
 * temporary data file with two people, one org unit, one document type and three objects, and
 * checks the line printed for each event. Each line is the event's context, a colon and the
 * appender's text. The tests expect "(null)" for a context the appender does not handle and
 * "(empty)" for events that yield no text. They cover position changes, appointments to and
 * removals from positions, licenses, changesets and person changes.
 */
using System;
using System.IO;
using Newtonsoft.Json;
using ServerHost;
using UserActionLoggerExtension;
using Welletec.Pilot.StandIn;
using Xunit;

namespace UserActionLoggerExtension.Tests
{
    public class AddAdditionalInfoToLogTests
    {
        private static readonly Guid Drawing = Guid.NewGuid(), Task = Guid.NewGuid(), Report = Guid.NewGuid();

        /// <summary>Hands the audit events to the appender as the host composes it; returns one printed line per event.</summary>
        private static string[] Run(params object[] events)
        {
            // The type's title attributes are name and code, so the Drawing object's title reads
            // "Drawing D-1".
            var db = new PilotDatabase
            {
                People = { new DbPerson { Id = 7, Login = "ann", DisplayName = "Ann Lee" }, new DbPerson { Id = 8, Login = "bob", DisplayName = "Bob Ray" } },
                OrganisationUnits = { new DbOrganisationUnit { Id = 9, Title = "Chief engineer" } },
                Types = { new DbType { Id = 3, Name = "document", TitleAttributes = { "name", "code" } } },
                Objects =
                {
                    new DbObject { Id = Drawing, TypeId = 3, Attributes = { ["name"] = "Drawing", ["code"] = "D-1" } },
                    new DbObject { Id = Task, TypeId = 3, Attributes = { ["name"] = "Task" } },
                    new DbObject { Id = Report, TypeId = 3, Attributes = { ["name"] = "Report" } },
                },
            };
            var dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, "pilot.json"), JsonConvert.SerializeObject(db));
            Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, Path.Combine(dir, "pilot.json"));
            // Events go in order under "audit" in the input file.
            File.WriteAllText(Path.Combine(dir, "input.json"), JsonConvert.SerializeObject(new { audit = events }));
            var output = new StringWriter();
            new Server(new[] { typeof(AddAdditionalInfoToLog).Assembly.Location }, output).Run(Path.Combine(dir, "input.json"));
            // TrimEnd drops the final newline so the split gives one entry per event, as long as
            // no text holds a line break.
            return output.ToString().TrimEnd().Split(Environment.NewLine);
        }

        /// <summary>
        /// Each call makes a relation with a fresh id; the changeset test reuses one instance so
        /// the same relation sits in both the old and the new version.
        /// </summary>
        private static object Relation(Guid target) => new { id = Guid.NewGuid(), type = "CUSTOM", targetId = target };

        /// <summary>
        /// A null oldRelations gives a change with no old version.
        /// </summary>
        private static object Change(object[] oldRelations, object[] newRelations) => new
        {
            old = oldRelations == null ? null : new { id = Drawing, typeId = 3, relations = oldRelations },
            @new = new { id = Drawing, typeId = 3, relations = newRelations },
        };

        [Fact]
        public void ProcessEvent_GivesTheTextOfEachEvent_AndNullForAnUnknownKind()
        {
            var lines = Run(
                new { context = "PositionChanged", login = "ann", updated = new { title = "Chief engineer" } },
                new { context = "License", eventKind = "Consumed", licenseType = 100, personId = 8, ipAddress = "127.0.0.1" },
                new { context = "Backup", login = "ann" });

            // The login is replaced by the person's display name.
            Assert.Equal("PositionChanged: Ann Lee changed Chief engineer", lines[0]);
            // The time between "at" and "from ip" varies, so only the two ends are checked.
            Assert.StartsWith("License: Consumed of type id: 100 by Bob Ray at ", lines[1]);
            Assert.EndsWith(" from ip: 127.0.0.1", lines[1]);
            Assert.Equal("Backup: (null)", lines[2]);
        }

        [Fact]
        public void ProcessEvent_Positions_NamePersonAndPositionOrNobody()
        {
            // An unknown login is shown as admin; an appointment without a person gives no text.
            var lines = Run(
                new { context = "PositionChanged", login = "nobody", updated = new { title = "Chief engineer" } },
                new { context = "PersonPositionChanged", login = "ann", personOnPositionData = new { positionId = 9, person = 8 } },
                new { context = "PersonPositionChanged", login = "ann", personOnPositionData = new { positionId = 9, person = 8, isRemoving = true } },
                new { context = "PersonPositionChanged", login = "ann", personOnPositionData = new { positionId = 9 } });

            Assert.Equal(new[]
            {
                "PositionChanged: admin changed Chief engineer",
                "PersonPositionChanged: Bob Ray was appointed to the position Chief engineer by ann",
                "PersonPositionChanged: Bob Ray was removed from the position Chief engineer by ann",
                "PersonPositionChanged: (empty)",
            }, lines);
        }

        [Fact]
        public void ProcessEvent_Changesets_NameAddedAndRemovedRelationsOfEditsOnly()
        {
            var kept = Relation(Report);
            var lines = Run(
                new { context = "Changeset", eventKind = "Edited", objectId = Drawing, changes = new[] { Change(new[] { kept, Relation(Task) }, new[] { kept, Relation(Report) }) } },
                new { context = "Changeset", eventKind = "Edited", objectId = Drawing, changes = new[] { Change(new[] { kept }, new[] { kept }) } },
                new { context = "Changeset", eventKind = "Edited", objectId = Drawing, changes = new[] { Change(null, new[] { kept }) } },
                new { context = "Changeset", eventKind = "Created", objectId = Drawing, changes = new[] { Change(new object[0], new[] { kept }) } });

            Assert.Equal(new[]
            {
                "Changeset: Type: document, Title: Drawing D-1 - relation added to Report"
                    + "Type: document, Title: Drawing D-1 - relation removed from Task",
                "Changeset: (empty)",
                "Changeset: (empty)",
                "Changeset: (empty)",
            }, lines);
        }

        [Fact]
        public void ProcessEvent_People_CreatedChangedOrDeleted()
        {
            var lines = Run(
                new { context = "PersonChanged", login = "ann", personId = 10, personChangeData = new[]
                {
                    new { fieldName = "Login", oldValue = "", newValue = "cy" }, new { fieldName = "DisplayName", oldValue = "", newValue = "Cy Fox" },
                } },
                new { context = "PersonChanged", login = "ann", personId = 8, personChangeData = new[]
                {
                    new { fieldName = "DisplayName", oldValue = "Bob Ray", newValue = "Bob Roy" }, new { fieldName = "IsDeleted", oldValue = "True", newValue = "False" },
                } },
                new { context = "PersonChanged", login = "ann", personId = 8, personChangeData = new[] { new { fieldName = "IsDeleted", oldValue = "False", newValue = "True" } } });

            Assert.Equal(new[]
            {
                "PersonChanged: \"ann\" created person with data: 1) Field \"Login\", value \"cy\" 2) Field \"DisplayName\", value \"Cy Fox\"",
                "PersonChanged: \"ann\" changed person \"bob\". 1) Changed field: \"DisplayName\", old value: \"Bob Ray\", new value: \"Bob Roy\" "
                    + "2) Changed field: \"IsDeleted\", old value: \"True\", new value: \"False\"",
                "PersonChanged: Person with login \"bob\" was deleted by \"ann\"",
            }, lines);
        }
    }
}
