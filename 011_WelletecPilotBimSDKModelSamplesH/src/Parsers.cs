/*
 * Turns entered text into GUID-based identifiers; each bad GUID brings up an error message box and
 * gives null instead of an exception. The single-item parsers build one element or mesh identifier
 * from two strings. The list parsers find {id:modelPartId} groups in one string, run the
 * single-item parser on each, and keep only those that parsed, so one input can raise several
 * error boxes.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers
{
    public static class Parsers
    {
        /// <summary>
        /// Gives null after the error box, so callers must check HasValue.
        /// </summary>
        public static Guid? GetModelPartId(string id)
        {
            if (Guid.TryParse(id, out var modelPartId))
            {
                return modelPartId;
            }
            Messages.ShowErrorMessage($"Model part id invalid");
            return null;
        }

        /// <summary>
        /// The element id is checked first, so when both strings are bad only the element-id error
        /// appears.
        /// </summary>
        public static IModelElementId GetModelElement(string id, string modelPartId)
        {
            if (Guid.TryParse(id, out var elementId))
            {
                if (Guid.TryParse(modelPartId, out var modelElementPartId))
                {
                    return new ModelElementId(elementId, modelElementPartId);
                }
                else
                {
                    Messages.ShowErrorMessage($"Model part id invalid");
                    return null;
                }
            }
            Messages.ShowErrorMessage($"Element id invalid");
            return null;
        }

        public static IMeshDefinitionId GetMeshDefinition(string id, string modelPartId)
        {
            if (Guid.TryParse(id, out var meshId))
            {
                if (Guid.TryParse(modelPartId, out var meshModelPartId))
                {
                    return new MeshDefinitionId(meshId, meshModelPartId);
                }
                else
                {
                    Messages.ShowErrorMessage($"Model part id invalid");
                    return null;
                }
            }
            Messages.ShowErrorMessage($"Mesh id invalid");
            return null;
        }

        public static List<IModelElementId> GetModelElements(string ids)
        {
            var result = new List<IModelElementId>();
            // Each match is a brace pair with two colon-free parts, and text outside the braces is
            // ignored; "{a:b}{c:d}" gives two matches, with "a" in group 1 as the id and "b" in
            // group 2 as the model part id.
            var r = new Regex(@"{([^:]+):([^:]+)}");
            var matches = r.Matches(ids);
            foreach (Match match in matches)
            {
                var idGroup = match.Groups[1];
                var modelPartIdGroup = match.Groups[2];
                var elem = GetModelElement(idGroup.Value, modelPartIdGroup.Value);
                // A failed pair is dropped after its error box, so the list can be shorter than
                // the match count, or empty.
                if (elem != null)
                {
                    result.Add(elem);
                }
            }
            return result;
        }

        /// <summary>
        /// Mesh counterpart of GetModelElements, with the same pattern and the same rule for
        /// dropping failed pairs.
        /// </summary>
        public static List<IMeshDefinitionId> GetMeshDefinitions(string ids)
        {
            var result = new List<IMeshDefinitionId>();
            var r = new Regex(@"{([^:]+):([^:]+)}");
            var matches = r.Matches(ids);
            foreach (Match match in matches)
            {
                var idGroup = match.Groups[1];
                var modelPartIdGroup = match.Groups[2];
                var elem = GetMeshDefinition(idGroup.Value, modelPartIdGroup.Value);
                if (elem != null)
                {
                    result.Add(elem);
                }
            }
            return result;
        }
    }
}
