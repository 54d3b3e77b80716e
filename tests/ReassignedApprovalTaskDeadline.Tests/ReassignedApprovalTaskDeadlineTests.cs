/*
 * Runs the reassigned approval deadline activity through the server host on temporary data. Each
 * test builds tasks and documents and writes them, with one org unit, three types and one user
 * state, to a data file. It then writes an input file naming the activity, the source document and
 * the parameters, and checks the deadlines stored afterwards and the host's output. A moved
 * deadline is the task's reapproval days counted as working days from today, skipping weekends and
 * the executor's org unit day off. Deadlines stay as they are for tasks in a completion state, for
 * open-ended deadlines, for documents without a signed earlier snapshot, and for runs missing a
 * parameter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using ServerHost;
using Welletec.Pilot.StandIn;
using Xunit;
using Activity = global::ReassignedApprovalTaskDeadline.ReassignedApprovalTaskDeadline;

namespace ReassignedApprovalTaskDeadline.Tests
{
    public class ReassignedApprovalTaskDeadlineTests
    {
        private static readonly DateTime OldDeadline = new DateTime(2026, 3, 10);
        private static readonly Guid Completed = Guid.NewGuid();

        /// <summary>
        /// The completion state config maps the task type's name to the state names that count as
        /// completing; the last test removes it to show that a missing parameter changes nothing.
        /// </summary>
        private static readonly Dictionary<string, object> Parameters = new Dictionary<string, object>
        {
            { "deadlineAttributeName", "deadline" },
            { "reapprovalDaysAttributeName", "reapproval_days" },
            { "completionStateConfig", new { approval_task = new[] { "Completed" } } },
        };

        /// <summary>The first weekday after today: a day off of the executor's org unit.</summary>
        private static readonly DateTime DayOff = Enumerable.Range(1, 3).Select(d => DateTime.Today.AddDays(d))
            .First(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday);

        /// <summary>
        /// Tasks default to OldDeadline, 3 reapproval days and executor 5, the org unit that has
        /// DayOff; type 1 is the task type, and type 2 is a type that is not a task.
        /// </summary>
        private static DbObject Task(Guid parent, int type = 1, DateTime? deadline = null, Guid? state = null)
        {
            var task = new DbObject { Id = Guid.NewGuid(), ParentId = parent, TypeId = type };
            task.Attributes["deadline"] = deadline ?? OldDeadline;
            task.Attributes["reapproval_days"] = 3;
            task.Attributes["executor"] = new[] { 5 };
            if (state != null)
                task.Attributes["state"] = state.Value;
            return task;
        }

        /// <summary>
        /// The document relates to each task by an ERRAND relation; signatureRequest puts a
        /// signature request on the file, and previousSnapshot places that file in an earlier
        /// snapshot, and the tests show a change only when both are true.
        /// </summary>
        private static DbObject Document(bool signatureRequest, bool previousSnapshot, params DbObject[] tasks)
        {
            var file = new DbFile { Id = Guid.NewGuid(), Name = "a.pdf" };
            if (signatureRequest)
                file.SignatureRequests.Add(new DbSignatureRequest { Role = "chief" });
            var document = new DbObject { Id = Guid.NewGuid(), TypeId = 3 };
            document.Relations.AddRange(tasks.Select(t => new DbRelation { Id = Guid.NewGuid(), Type = "ERRAND", TargetId = t.Id }));
            if (previousSnapshot)
                document.PreviousFileSnapshots.Add(new DbFileSnapshot { Files = { file } });
            return document;
        }

        /// <summary>Runs the activity as the host composes it on each document in turn; returns the host's output.</summary>
        private static string Run(IEnumerable<DbObject> objects, params (DbObject Document, Dictionary<string, object> Parameters)[] runs)
        {
            // Org unit 5 matches the tasks' executor, so its day off is skipped when counting
            // working days.
            var db = new PilotDatabase
            {
                OrganisationUnits = { new DbOrganisationUnit { Id = 5, DaysOff = { DayOff } } },
                Types = { new DbType { Id = 1, Name = "approval_task", IsTask = true }, new DbType { Id = 2, Name = "note" }, new DbType { Id = 3, Name = "document" } },
                UserStates = { new DbUserState { Id = Completed, Name = "Completed" } },
            };
            db.Objects.AddRange(objects);
            // Each run gets a fresh directory and repoints the path variable, so runs share no
            // data.
            var dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, "pilot.json"), JsonConvert.SerializeObject(db));
            Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, Path.Combine(dir, "pilot.json"));
            File.WriteAllText(Path.Combine(dir, "input.json"), JsonConvert.SerializeObject(new
            {
                activities = runs.Select(r => new { activity = "MoveReassignedApprovalTaskDeadline", source = r.Document.Id, @params = r.Parameters }),
            }));
            var output = new StringWriter();
            // The host loads the activity from its assembly's path and writes its log to output.
            new Server(new[] { typeof(Activity).Assembly.Location }, output).Run(Path.Combine(dir, "input.json"));
            return output.ToString();
        }

        /// <summary>
        /// Reads the deadline back from the data file as the run left it.
        /// </summary>
        private static DateTime Deadline(DbObject obj) => (DateTime)PilotDatabase.Open().GetObject(obj.Id).Attributes["deadline"];

        [Fact]
        public void Run_MovesDeadlinesOfTaskAndSubtasksByWorkingDays_AndLeavesOtherChildren()
        {
            var task = Task(Guid.Empty);
            var subtask = Task(task.Id);
            var note = Task(task.Id, type: 2);
            var document = Document(true, true, task);
            // Counts 3 working days from today; for example, on a Friday DayOff is the Monday, so
            // Saturday, Sunday and Monday are skipped and the expected deadline is Thursday.
            var expected = DateTime.Today;
            for (var days = 3; days > 0;)
            {
                expected = expected.AddDays(1);
                if (expected.DayOfWeek != DayOfWeek.Saturday && expected.DayOfWeek != DayOfWeek.Sunday && expected != DayOff)
                    days--;
            }

            var output = Run(new[] { task, subtask, note, document }, (document, Parameters));

            // The subtask's parent is the task, not the document, and its deadline moves too.
            Assert.Equal(expected, Deadline(task).Date);
            Assert.Equal(expected, Deadline(subtask).Date);
            // A child of a type that is no task keeps its deadline.
            Assert.Equal(OldDeadline, Deadline(note));
            // The log line shows the old deadline with its time and the new one as a date.
            Assert.Contains($"deadline: 2026-03-10 00:00 -> {expected:yyyy-MM-dd}", output);
        }

        [Fact]
        public void Run_KeepsDeadlinesOfCompletingOrOpenEndedTasks()
        {
            var completing = Task(Guid.Empty, state: Completed);
            // DateTime.MaxValue.Date counts as no deadline at all.
            var openEnded = Task(Guid.Empty, deadline: DateTime.MaxValue.Date);
            var document = Document(true, true, completing, openEnded);

            // Both tasks are skipped, so the run reports no changes.
            Assert.Contains("no changes", Run(new[] { completing, openEnded, document }, (document, Parameters)));
            Assert.Equal(OldDeadline, Deadline(completing));
            Assert.Equal(DateTime.MaxValue.Date, Deadline(openEnded));
        }

        [Fact]
        public void Run_WithoutSignedPreviousVersionOrParameter_ChangesNothing()
        {
            var task = Task(Guid.Empty);
            var unsigned = Document(false, true, task);
            var first = Document(true, false, task);
            var signed = Document(true, true, task);
            var missing = new Dictionary<string, object>(Parameters);
            missing.Remove("completionStateConfig");

            // Three runs: an unsigned file, no earlier snapshot, and the missing config; each must
            // print "no changes" once.
            var output = Run(new[] { task, unsigned, first, signed }, (unsigned, Parameters), (first, Parameters), (signed, missing));

            // Splitting gives one more part than there are occurrences, hence the minus one.
            Assert.Equal(3, output.Split("no changes").Length - 1);
            Assert.Equal(OldDeadline, Deadline(task));
        }
    }
}
