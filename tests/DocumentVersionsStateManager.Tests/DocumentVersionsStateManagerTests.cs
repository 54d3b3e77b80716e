/*
 * Tests the DocumentVersionsStateManager activity by running it through ServerHost's Server on a
 * small database, and tests its two signature checks directly. Run writes a database with one
 * document and an input file that names the activity, the source document and the parameters. It
 * then runs the host, reads the document back to see which file states changed, and returns the
 * host's report. The parameters give the state for the actual file, the state for earlier files
 * and the role whose signature triggers the change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using ServerHost;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.StandIn;
using Xunit;
using Activity = global::DocumentVersionsStateManager.DocumentVersionsStateManager;

namespace DocumentVersionsStateManager.Tests
{
    public class DocumentVersionsStateManagerTests
    {
        /// <summary>
        /// New Guids per test run; only the states' names tie them to the parameters.
        /// </summary>
        private static readonly Guid InProduction = Guid.NewGuid(), Annulled = Guid.NewGuid(), DocumentId = Guid.NewGuid();

        private static readonly Dictionary<string, object> Parameters = new Dictionary<string, object>
        {
            { "intoProductionStateName", "In production" }, { "annulledStateName", "Annulled" }, { "intoProductionRole", "chief" },
        };

        /// <summary>Runs the activity on a document whose XPS file has two signed requests, one by the chief, and
        /// whose previous snapshot has a PDF file; returns the host's output.</summary>
        private static string Run(Dictionary<string, object> parameters, out DbObject document)
        {
            // One sign by person 1, shared by both requests, so both count as signed.
            var signed = new List<DbSign> { new DbSign { PersonId = 1 } };
            var db = new PilotDatabase
            {
                UserStates = { new DbUserState { Id = InProduction, Name = "In production" }, new DbUserState { Id = Annulled, Name = "Annulled" } },
                Objects = { new DbObject
                {
                    Id = DocumentId,
                    ActualFileSnapshot = new DbFileSnapshot { Created = new DateTime(2026, 3, 2), Files = { new DbFile { Id = Guid.NewGuid(), Name = "a.xps", SignatureRequests =
                    {
                        new DbSignatureRequest { Role = "chief", Signs = signed }, new DbSignatureRequest { Role = "checker", Signs = signed },
                    } } } },
                    PreviousFileSnapshots = { new DbFileSnapshot { Created = new DateTime(2026, 2, 2), Files = { new DbFile { Id = Guid.NewGuid(), Name = "a.pdf" } } } },
                } },
            };
            // A fresh directory gives each run a new path. PilotDatabase.Open keeps one database
            // per full path, so it returns this run's database and not one an earlier run left.
            var dir = Directory.CreateTempSubdirectory().FullName;
            File.WriteAllText(Path.Combine(dir, "pilot.json"), JsonConvert.SerializeObject(db));
            Environment.SetEnvironmentVariable(PilotDatabase.PathVariable, Path.Combine(dir, "pilot.json"));
            // The host reads this file: one activity whose source is the document, with the
            // parameters under params.
            File.WriteAllText(Path.Combine(dir, "input.json"), JsonConvert.SerializeObject(new
            {
                activities = new[] { new { activity = "DocumentVersionsStateManager", source = DocumentId, @params = parameters } },
            }));
            var output = new StringWriter();
            new Server(new[] { typeof(Activity).Assembly.Location }, output).Run(Path.Combine(dir, "input.json"));
            document = PilotDatabase.Open().GetObject(DocumentId);
            return output.ToString();
        }

        [Fact]
        public void Run_SignedByRole_PutsActualIntoProductionAndAnnulsPrevious_ElseChangesNothing()
        {
            // With chief signed, the XPS file of the actual snapshot goes into production and the
            // PDF of the previous snapshot is annulled. "none" in the report is the empty StateId
            // they started with.
            var output = Run(Parameters, out var document);

            Assert.Equal(InProduction, document.ActualFileSnapshot.Files[0].StateId);
            Assert.Equal(Annulled, document.PreviousFileSnapshots[0].Files[0].StateId);
            Assert.Contains("file a.xps: state none -> In production", output);
            Assert.Contains("file a.pdf: state none -> Annulled", output);

            // No request has role engineer, so nothing changes; each Run starts from a new
            // database with empty states.
            Run(new Dictionary<string, object>(Parameters) { ["intoProductionRole"] = "engineer" }, out document);
            Assert.Equal(Guid.Empty, document.ActualFileSnapshot.Files[0].StateId);
            Assert.Equal(Guid.Empty, document.PreviousFileSnapshots[0].Files[0].StateId);
        }

        [Fact]
        public void Run_MissingParameterOrUnknownState_ReportsErrorAndChangesNothing()
        {
            // A missing role parameter, or a state name that no user state has, is reported as an
            // error and leaves every state empty. The error names the parameter's key, not the
            // value it gave.
            var missing = new Dictionary<string, object>(Parameters);
            missing.Remove("intoProductionRole");
            var unknown = new Dictionary<string, object>(Parameters) { ["annulledStateName"] = "Cancelled" };

            Assert.Contains("error: IntoProductionRole parameter is not defined", Run(missing, out var document));
            Assert.Equal(Guid.Empty, document.ActualFileSnapshot.Files[0].StateId);
            Assert.Contains("error: State annulledStateName not found", Run(unknown, out document));
            Assert.Equal(Guid.Empty, document.ActualFileSnapshot.Files[0].StateId);
            Assert.Equal(Guid.Empty, document.PreviousFileSnapshots[0].Files[0].StateId);
        }

        /// <summary>
        /// An XPS file with an empty state and the given requests.
        /// </summary>
        private static NFile Xps(params NSignatureRequest[] requests) => new NFile(Guid.NewGuid(), "a.xps", Guid.Empty, requests);

        /// <summary>
        /// A signed request holds one sign by person 1.
        /// </summary>
        private static NSignatureRequest Request(string role, bool signed, bool advancementRequired = false) =>
            new NSignatureRequest(role, advancementRequired, signed ? new[] { new NSign(1, DateTime.Now) } : Array.Empty<NSign>());

        [Fact]
        public void IsFullySigned_NeedsEveryRequestSignedWithoutAdvancement()
        {
            // Every request must be signed and none may require advancement. A file with no
            // requests, or no file at all, counts as not fully signed.
            Assert.True(Activity.IsFullySigned(Xps(Request("chief", true), Request("checker", true))));
            Assert.False(Activity.IsFullySigned(Xps(Request("chief", true), Request("checker", false))));
            Assert.False(Activity.IsFullySigned(Xps(Request("chief", true, advancementRequired: true))));
            Assert.False(Activity.IsFullySigned(Xps()));
            Assert.False(Activity.IsFullySigned(null));
        }

        [Fact]
        public void IsSignedByIntoProductionRole_NeedsASignedRequestOfTheRoleInAnyCase()
        {
            // The role matches regardless of case, a request without a role is passed over, and a
            // signed request of another role does not count.
            Assert.True(Activity.IsSignedByIntoProductionRole(Xps(Request(null, true), Request("Chief", true)), "chief"));
            Assert.False(Activity.IsSignedByIntoProductionRole(Xps(Request("chief", false), Request("checker", true)), "chief"));
            Assert.False(Activity.IsSignedByIntoProductionRole(Xps(Request("checker", true)), "engineer"));
            Assert.False(Activity.IsSignedByIntoProductionRole(Xps(), "chief"));
        }
    }
}
