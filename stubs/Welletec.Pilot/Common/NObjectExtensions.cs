// Stand-in for the server SDK's object helpers.
using System;
using System.Linq;
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.Common
{
    public static class NObjectExtensions
    {
        public const string StateAttributeName = "state";

        /// <summary>The title of an object: the values of its type's title attributes, joined by spaces.</summary>
        public static string GetTitle(this INObject obj, INType type)
        {
            return string.Join(" ", type.TitleAttributes
                .Where(obj.Attributes.ContainsKey)
                .Select(name => obj.Attributes[name].ToString()));
        }

        /// <summary>The user state that the task's state attribute names; empty when it names none.</summary>
        public static Guid GetNextTaskState(this INObject task)
        {
            return task.Attributes.TryGetValue(StateAttributeName, out var state) ? state.GuidValue ?? Guid.Empty : Guid.Empty;
        }
    }
}
