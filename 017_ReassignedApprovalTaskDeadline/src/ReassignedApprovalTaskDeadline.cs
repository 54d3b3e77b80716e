/*
 * Pushes back the deadlines of approval task trees linked to an event's source object, but only
 * when the source's most recent previous file snapshot holds a file with signature requests.
 * RunAsync first reads three required activity parameters into instance fields and returns
 * silently if any is missing. It then takes each ERRAND relation, loads the target object and
 * walks it and its task-type descendants. Each task that qualifies gets its deadline attribute set
 * to a working date counted from now. The fields must be filled before the walk, because
 * MoveDeadlineAsync reads them.
 */
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.DataModifier;
using Welletec.Pilot.SDK.Common.WorkingDaysCalendar;
using System.Linq;
using Welletec.Pilot.Common;
using Welletec.Pilot.ServerExtensions.SDK;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.Composition;
using Newtonsoft.Json.Linq;

namespace ReassignedApprovalTaskDeadline
{
    [Export(typeof(IServerActivity))]
    public class ReassignedApprovalTaskDeadline : IServerActivity
    {
        /// <summary>
        /// Attribute names come from the activity parameters and are overwritten on every RunAsync
        /// call.
        /// </summary>
        private string _deadlineAttributeName;
        private string _reapprovalDaysAttributeName;
        private const string DeadlineAttributeNameParam = "deadlineAttributeName";
        private const string ReapprovalDaysAttributeNameParam = "reapprovalDaysAttributeName";
        private const string CompletionStateConfig = "completionStateConfig";
        /// <summary>
        /// Maps a task type name to state names. A task of that type whose next state has one of
        /// these names keeps its deadline.
        /// </summary>
        private Dictionary<string, List<string>> _completionStateConfig;
        private readonly IWorkingCalendarManager _workingCalendarManager;

        [ImportingConstructor]
        public ReassignedApprovalTaskDeadline(IWorkingCalendarManager workingCalendarManager)
        {
            _workingCalendarManager = workingCalendarManager;
        }

        public string Name => "MoveReassignedApprovalTaskDeadline";

        public async Task RunAsync(
            IModifierBase modifier,
            IModifierBackend backend,
            IServerActivityContext serverActivityContext,
            IAutomationEventContext automationEventContext
            )
        {
            if (serverActivityContext.Params.TryGetValue(DeadlineAttributeNameParam, out var deadlineAttrName))
            {
                _deadlineAttributeName = deadlineAttrName.ToString();
            }
            else
            {
                return;
            }

            if (serverActivityContext.Params.TryGetValue(ReapprovalDaysAttributeNameParam, out var reapprovalDaysAttrName))
            {
                _reapprovalDaysAttributeName = reapprovalDaysAttrName.ToString();
            }
            else
            {
                return;
            }

            if (serverActivityContext.Params.TryGetValue(CompletionStateConfig, out var completionStateConfig))
            {
                // For example {"approval":["done","rejected"]} yields the key "approval" with
                // those two names.
                _completionStateConfig = GetSetOf<string>(completionStateConfig);
            }
            else
            {
                return;
            }

            var source = automationEventContext.Source;
            var lastSnapshot = source.PreviousFileSnapshots.LastOrDefault();
            if (lastSnapshot == null)
            {
                return;
            }

            // Whether signature requests exist is judged only by the last previous snapshot, not
            // by the current files.
            if (!lastSnapshot.Files.Any(x => x.SignatureRequests.Any()))
            {
                return;
            }

            IReadOnlyDictionary<int, INType> types = null;
            IReadOnlyList<INUserState> states = null;
            foreach (var relatedObject in source.Relations.Where(x => x.Type == RelationType.ERRAND))
            {
                // Types and user states are loaded once, and only if there is at least one errand
                // relation.
                if (types == null)
                {
                    types = backend.GetTypes();
                    states = backend.GetMetadata().UserStates;
                }

                var approvalTask = backend.GetObject(relatedObject.TargetId);
                await MoveDeadlineRecursivelyAsync(approvalTask, types, backend, modifier, states);
            }
        }

        private async Task MoveDeadlineRecursivelyAsync(
            INObject obj,
            IReadOnlyDictionary<int, INType> types,
            IModifierBackend backend,
            IModifierBase modifierBase,
            IReadOnlyList<INUserState> states)
        {
            // The object itself is checked for task type inside MoveDeadlineAsync. Children are
            // filtered before recursing, so a non-task child and everything below it are skipped.
            await MoveDeadlineAsync(obj, types, modifierBase, states);

            foreach (var child in obj.Children)
            {
                var childObject = backend.GetObject(child.ObjectId);
                if (types[childObject.TypeId].IsTaskType())
                {
                    await MoveDeadlineRecursivelyAsync(
                        childObject,
                        types,
                        backend,
                        modifierBase,
                        states);
                }
            }
        }

        private async Task MoveDeadlineAsync(
            INObject obj,
            IReadOnlyDictionary<int, INType> types,
            IModifierBase modifierBase,
            IReadOnlyList<INUserState> states)
        {
            var type = types[obj.TypeId];
            if (!type.IsTaskType())
            {
                return;
            }

            if (!obj.Attributes.TryGetValue(_deadlineAttributeName, out var deadline))
            {
                return;
            }

            if (!obj.Attributes.TryGetValue(_reapprovalDaysAttributeName, out var reapprovalDays))
            {
                return;
            }

            if (!obj.Attributes.TryGetValue("executor", out var executor))
            {
                return;
            }

            // If the type name is not in the config, or the next state id matches no user state,
            // the deadline is moved regardless of state.
            if (_completionStateConfig.TryGetValue(type.Name, out var requiredStates))
            {
                var stateId = obj.GetNextTaskState();
                var state = states.FirstOrDefault(x => x.Id == stateId);
                if (state != null && requiredStates.Contains(state.Name))
                {
                    return;
                }
            }

            // A deadline whose date equals DateTime.MaxValue's date is left unchanged, as is a
            // task without a date, a day count or any executor.
            if (deadline.DateValue.HasValue
                && deadline.DateValue.Value.Date != DateTime.MaxValue.Date
                && reapprovalDays.IntValue.HasValue
                && executor.ArrayIntValue.Any())
            {
                // Only the first executor is used for the calendar. For example, a day count of 3
                // asks the calendar manager for the working date 3 days from the current local
                // time for that executor. The value is cast to int before the call.
                var newDeadline = await _workingCalendarManager.GetOrgUnitWorkingDateAsync(
                    DateTime.Now, (int)reapprovalDays.IntValue.Value, executor.ArrayIntValue[0]);
                modifierBase.EditObject(obj).SetAttribute(_deadlineAttributeName, newDeadline);
            }
        }

        /// <summary>
        /// Round-trips the value through a JSON object into a string-keyed dictionary, then
        /// converts each value through a JSON array into a List of V. Every value must therefore
        /// serialize as an array. A null dictionary yields an empty result.
        /// </summary>
        public static Dictionary<string, List<V>> GetSetOf<V>(object value)
        {
            var localDictionary = JObject.FromObject(value).ToObject<Dictionary<string, object>>();
            var res = new Dictionary<string, List<V>>();
            if (localDictionary != null)
            {
                foreach (var key in localDictionary.Keys)
                {
                    res.Add(key, JArray.FromObject(localDictionary[key]).ToObject<List<V>>());
                }
            }

            return res;
        }
    }
}
