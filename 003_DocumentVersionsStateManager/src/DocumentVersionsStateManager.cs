/*
 * Runs as a server activity on an automation event and moves document file versions between two
 * user states. It reads two state names and a role from the activity parameters and resolves both
 * states from server metadata. Then it inspects the XPS- or PDF-like file of the object's actual
 * snapshot, and the same kind of file in the newest previous snapshot. A missing parameter or
 * state throws before any edit is made. Each state change is passed the creation time of the
 * snapshot that the file came from.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.Common;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.DataModifier;
using Welletec.Pilot.ServerExtensions.SDK;

namespace DocumentVersionsStateManager
{
    /// <summary>
    /// Автоматически меняет состояние документа для контроля версий документов при наступлении события.
    /// Если актуальная версия полностью подписана и подписана переданной ролью, ей устанавливается состояние intoProductionStateName;
    /// предыдущей версии устанавливается состояние annulledStateName.
    /// </summary>
    [Export(typeof(IServerActivity))]
    public class DocumentVersionsStateManager : IServerActivity
    {
        /// <summary>
        /// Keys looked up in the activity's parameter set; each one must be present, or the run
        /// throws.
        /// </summary>
        public const string IntoProductionStateName = "intoProductionStateName";
        public const string AnnulledStateName = "annulledStateName";
        public const string IntoProductionRole = "intoProductionRole";

        public string Name => "DocumentVersionsStateManager";

        public Task RunAsync(IModifierBase modifier, IModifierBackend backend, IServerActivityContext serverActivityContext, IAutomationEventContext automationEventContext)
        {
            var source = automationEventContext.Source;
            if (!serverActivityContext.Params.TryGetValue(IntoProductionStateName, out var intoProductionStateName))
            {
                throw new InvalidOperationException($"{nameof(IntoProductionStateName)} parameter is not defined in {nameof(DocumentVersionsStateManager)} activity");
            }
            if (!serverActivityContext.Params.TryGetValue(AnnulledStateName, out var annulledStateName))
            {
                throw new InvalidOperationException($"{nameof(AnnulledStateName)} parameter is not defined in {nameof(DocumentVersionsStateManager)} activity");
            }
            if (!serverActivityContext.Params.TryGetValue(IntoProductionRole, out var intoProductionRole))
            {
                throw new InvalidOperationException($"{nameof(IntoProductionRole)} parameter is not defined in {nameof(DocumentVersionsStateManager)} activity");
            }

            var metadata = backend.GetMetadata();
            var intoProductionState = metadata.UserStates.FirstOrDefault(x => x.Name == (string)intoProductionStateName);
            if (intoProductionState == null)
            {
                throw new InvalidOperationException($"State {nameof(intoProductionStateName)} not found");
            }
            var annulledState = metadata.UserStates.FirstOrDefault(x => x.Name == (string)annulledStateName);
            if (annulledState == null)
            {
                throw new InvalidOperationException($"State {nameof(annulledStateName)} not found");
            }

            var actualFile = GetActualDocumentFile(source, out var snapshotCreated);
            // Both checks return false for a null file, so a document without an XPS- or PDF-like
            // file is never changed.
            var intoProduction = IsFullySigned(actualFile) && IsSignedByIntoProductionRole(actualFile, (string)intoProductionRole);
            if (intoProduction)
            {
                modifier.EditObject(source).SetFileState(actualFile.Id, intoProductionState.Id, snapshotCreated);
            }
            
            // This reuses snapshotCreated, so the actual snapshot's time must be consumed by the
            // edit above before it is overwritten here.
            var previousFile = GetPreviousDocumentFile(source, out snapshotCreated);
            // Only a run that puts the actual version into production annuls the previous one, so a
            // version stays in production until its successor is signed.
            if (intoProduction && previousFile != null && previousFile.StateId != annulledState.Id)
            {
                modifier.EditObject(source).SetFileState(previousFile.Id, annulledState.Id, snapshotCreated);
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Every request must have at least one sign and must not need advancement. For example,
        /// with 3 requests all signed but one needing advancement, the count is 2, which is not 3,
        /// so the result is false. A file with no requests also returns false.
        /// </summary>
        public static bool IsFullySigned(INFile actualFile)
        {
            if (actualFile == null || actualFile.SignatureRequests.Count == 0)
            {
                return false;
            }

            var reqCount = actualFile.SignatureRequests.Count;
            return actualFile.SignatureRequests.Count(req => req.Signs.Any() && !req.IsAdvancementRequired) == reqCount;
        }

        /// <summary>
        /// Only requests that have signs count, and requests with a null role are skipped. The role
        /// compare ignores case, so "QA" matches "qa". One such request is enough.
        /// </summary>
        public static bool IsSignedByIntoProductionRole(INFile file, string intoProductionRoleValue)
        {
            if (file == null || file.SignatureRequests.Count == 0)
            {
                return false;
            }

            return file.SignatureRequests
                .Any(req => req.Signs.Any() && req.Role != null && req.Role.Equals(intoProductionRoleValue, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Takes the first file whose name passes IsXpsOrPdfAlike, or null if none does. The
        /// snapshot's creation time is still returned either way.
        /// </summary>
        private static INFile GetActualDocumentFile(INObject @object, out DateTime snapshotCreated)
        {
            var files = @object.ActualFileSnapshot;
            snapshotCreated = files.Created;
            return files.Files.FirstOrDefault(f => f.Name.IsXpsOrPdfAlike());
        }

        /// <summary>
        /// Picks the previous snapshot with the latest Created time. With no previous snapshots it
        /// returns null and DateTime.MinValue, and the caller then skips annulment.
        /// </summary>
        private static INFile GetPreviousDocumentFile(INObject @object, out DateTime snapshotCreated)
        {
            var previousSnapshot = @object.PreviousFileSnapshots.OrderByDescending(s => s.Created).FirstOrDefault();
            snapshotCreated = previousSnapshot?.Created ?? DateTime.MinValue;
            if (previousSnapshot == null)
            {
                return null;
            }
            return previousSnapshot.Files.FirstOrDefault(f => f.Name.IsXpsOrPdfAlike());
        }
    }
}
