/*
 * Builds a readable audit-log line for a server event by testing the event context against a fixed
 * sequence of context interfaces and formatting the first one it matches. The class is exported
 * through MEF as an IUserActionAppender, so a composition host finds it and calls ProcessEvent.
 * The backend argument is used to turn ids into person names, position titles, object titles and
 * type names. Some branches return an empty string for events they choose not to describe, and a
 * context matching none of the checked interfaces gets null. No state is kept between calls.
 */
using Welletec.Pilot.Common;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.DataModifier;
using Welletec.Pilot.ServerExtensions.SDK;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;

namespace UserActionLoggerExtension
{
    #region Добавление информации в журнал аудита сервера

    /// <summary>
    /// The Export attribute is what lets a MEF catalog compose this class under the
    /// IUserActionAppender contract; without it the class would not be discovered.
    /// </summary>
    [Export(typeof(IUserActionAppender))]
    public class AddAdditionalInfoToLog : IUserActionAppender
    {
        /// <summary>
        /// Each branch returns as soon as its cast succeeds, so a context implementing several of
        /// these interfaces is described only by the earliest check in this method.
        /// </summary>
        public string ProcessEvent(IModifierBackend backend,
            IBaseEventContext context)
        {
            var positionChangedInfo = context as IPositionChangedContext;
            if (positionChangedInfo != null)
            {
                // If no current person is resolved, "admin" is used as the actor, giving for
                // example "admin changed Chief Engineer" when the updated position title is "Chief
                // Engineer".
                return (backend.CurrentPerson()?.DisplayName ?? "admin")
                    + " changed "
                    + positionChangedInfo.Updated.Title;
            }

            var personPositionChange = context as IPersonPositionChangedContext;
            if (personPositionChange != null)
            {
                // A position entry without a person yields an empty string here instead of
                // reaching any of the later checks.
                if (!personPositionChange.PersonOnPositionData.Person.HasValue)
                    return string.Empty;

                // The position title comes from the organisation units collection keyed by
                // PositionId, while the actor named at the end of the text is the context login.
                var position = backend.GetOrganisationUnits()[personPositionChange.PersonOnPositionData.PositionId];
                var person = backend.GetPerson(personPositionChange.PersonOnPositionData.Person.Value);
                // IsRemoving chooses between the "appointed to" and "removed from" wording; both
                // texts otherwise share the same parts.
                if (!personPositionChange.PersonOnPositionData.IsRemoving)
                {
                    return person.DisplayName + " was appointed to the position " + position.Title + " by " + context.Login;
                }
                else
                {
                    return person.DisplayName + " was removed from the position " + position.Title + " by " + context.Login;
                }
            }

            var changeSetInfo = context as IChangesetContext;
            if (changeSetInfo != null)
            {
                // Only Edited changesets are described; any other event kind on a changeset gives
                // an empty string.
                if (context.EventKind != EventKind.Edited)
                    return string.Empty;

                var baseObject = backend.GetObject(changeSetInfo.ObjectId);
                // Keeps changes to the object itself that have a previous version and a different
                // relation sequence; SequenceEqual is order-sensitive, so a pure reordering passes
                // this filter but the Except calls below then find nothing to append.
                var changes = changeSetInfo.Changes.Where(x => x.New.Id == baseObject.Id 
                    && x.Old != null
                    && !x.New.Relations.SequenceEqual(x.Old.Relations));
                // The base object's type is resolved once and reused for the type name and title
                // in every appended entry.
                var relationObjectType = backend.GetTypes()[baseObject.TypeId];
                StringBuilder relationStringBuilder = new StringBuilder();

                foreach (var change in changes)
                {
                    // Except yields relations present only in the new version, i.e. added ones;
                    // the loop below does the reverse for removed ones. Entries are appended with
                    // no separator, so two additions read "...relation added to AType: X, Title: B
                    // - relation added to C".
                    foreach (var relation in change.New.Relations.Except(change.Old.Relations))
                    {
                        relationStringBuilder.Append("Type: " + relationObjectType.Name + ", Title: " + baseObject.GetTitle(relationObjectType) + " - relation added to ");
                        var relationObject = backend.GetObject(relation.TargetId);
                        relationStringBuilder.Append(relationObject.GetTitle(backend.GetType(relationObject.TypeId)));
                    }
                    foreach (var relation in change.Old.Relations.Except(change.New.Relations))
                    {
                        relationStringBuilder.Append("Type: " + relationObjectType.Name + ", Title: " + baseObject.GetTitle(relationObjectType) + " - relation removed from ");
                        var relationObject = backend.GetObject(relation.TargetId);
                        relationStringBuilder.Append(relationObject.GetTitle(backend.GetType(relationObject.TypeId)));
                    }
                }

                // Returns an empty string when no relation was added or removed.
                return relationStringBuilder.ToString();
            }

            var licenseInfo = context as ILicenseContext;
            if (licenseInfo != null)
            {
                StringBuilder licenseStringBuilder = new StringBuilder();
                // Produces text such as "<EventKind> of type id: <LicenseType> by <person name> at
                // <time> from ip: <address>".
                licenseStringBuilder.Append(licenseInfo.EventKind.ToString());
                licenseStringBuilder.Append(" of type id: ");
                licenseStringBuilder.Append(licenseInfo.LicenseType.ToString());
                licenseStringBuilder.Append(" by ");
                licenseStringBuilder.Append(backend.GetPerson(licenseInfo.PersonId).DisplayName);
                licenseStringBuilder.Append(" at ");
                // ToLocalTime converts to the server machine's time zone, and the "g" format is
                // the current culture's short date plus short time pattern.
                var time = licenseInfo.ServerDateTime.ToLocalTime();
                licenseStringBuilder.Append(time.ToString("g"));
                licenseStringBuilder.Append(" from ip: ");
                licenseStringBuilder.Append(licenseInfo.IpAddress);

                return licenseStringBuilder.ToString();
            }

            var fileInfo = context as IFileContext;
            if (fileInfo != null)
            {
                StringBuilder filesStringBuilder = new StringBuilder();
                filesStringBuilder.Append(context.EventKind.ToString());
                // The interpolated text ends with a space and the next literal starts with one, so
                // the output has two spaces before "from object".
                filesStringBuilder.Append($" of file id {fileInfo.FileId} ");
                filesStringBuilder.Append(" from object ");
                filesStringBuilder.Append(fileInfo.ObjectTitle);
                filesStringBuilder.Append(" of type name ");
                filesStringBuilder.Append(backend.GetType(fileInfo.TypeId).Name);
                filesStringBuilder.Append(" at ");
                var time = fileInfo.ServerDateTime.ToLocalTime();
                filesStringBuilder.Append(time.ToString("g"));
                filesStringBuilder.Append(" from ip: ");
                filesStringBuilder.Append(fileInfo.IpAddress);
                // Only file entries end with AppendLine, so this text, unlike the other branches,
                // carries a trailing newline.
                filesStringBuilder.AppendLine(" by " + backend.GetPerson(fileInfo.PersonId).DisplayName);

                return filesStringBuilder.ToString();
            }

            var snapshotInfo = context as ISnapshotContext;
            if (snapshotInfo != null)
            {
                StringBuilder snapshotStringBuilder = new StringBuilder();
                snapshotStringBuilder.Append(context.EventKind.ToString());
                // The count comes from DeletedSnapshotsCount whatever the event kind is; time and
                // IP below are read from the base context.
                snapshotStringBuilder.Append($" of {snapshotInfo.DeletedSnapshotsCount} snapshots");
                snapshotStringBuilder.Append(" from object id ");
                snapshotStringBuilder.Append(snapshotInfo.ObjectId.ToString());
                snapshotStringBuilder.Append(" at ");
                var time = context.ServerDateTime.ToLocalTime();
                snapshotStringBuilder.Append(time.ToString("g"));
                snapshotStringBuilder.Append(" from ip: ");
                snapshotStringBuilder.Append(context.IpAddress);

                return snapshotStringBuilder.ToString();
            }

            var authenticationInfo = context as IAuthenticationContext;
            if (authenticationInfo != null)
            {
                StringBuilder authStringBuilder = new StringBuilder();
                // Authentication text uses the login supplied in the context, so this branch makes
                // no backend person lookup.
                authStringBuilder.Append(authenticationInfo.EventKind.ToString());
                authStringBuilder.Append(" with login ");
                authStringBuilder.Append(authenticationInfo.Login);
                authStringBuilder.Append(" with message: ");
                authStringBuilder.Append(authenticationInfo.Message);
                authStringBuilder.Append(" at ");
                var time = authenticationInfo.ServerDateTime.ToLocalTime();
                authStringBuilder.Append(time.ToString("g"));
                authStringBuilder.Append(" from ip: ");
                authStringBuilder.Append(authenticationInfo.IpAddress);

                return authStringBuilder.ToString();
            }

            var metadataInfo = context as IMetadataContext;
            if (metadataInfo != null)
            {
                StringBuilder metadataStringBuilder = new StringBuilder();
                metadataStringBuilder.Append(metadataInfo.EventKind.ToString());
                metadataStringBuilder.Append(" with login ");
                metadataStringBuilder.Append(metadataInfo.Login);
                metadataStringBuilder.Append(" at ");
                var time = metadataInfo.ServerDateTime.ToLocalTime();
                metadataStringBuilder.Append(time.ToString("g"));
                metadataStringBuilder.Append(" from ip: ");
                metadataStringBuilder.Append(metadataInfo.IpAddress);

                return metadataStringBuilder.ToString();
            }
            
            var personChangedEvent = context as IPersonChangedContext;
            if (personChangedEvent != null)
            {
                StringBuilder infoSB = new StringBuilder();
                // A "Login" field whose old value is null or empty is treated as the creation of a
                // new person.
                var loginData = personChangedEvent.PersonChangeData.FirstOrDefault(x => x.FieldName == "Login");

                if (loginData != null && string.IsNullOrEmpty(loginData.OldValue))
                {
                    infoSB.Append($"\"{personChangedEvent.Login}\"" + " created person with data: ");
                    for (int i = 0; i < personChangedEvent.PersonChangeData.Count; ++i)
                    {
                        var modifiedField = personChangedEvent.PersonChangeData[i];
                        // Fields are numbered from 1 with their new values, for example "1) Field
                        // "Login", value "user1" 2) Field "DisplayName", value "User One" ".
                        infoSB.Append(string.Format("{0}) Field \"{1}\", value \"{2}\" ", (i + 1), modifiedField.FieldName, modifiedField.NewValue));
                    }

                    return infoSB.ToString();
                }
                else
                {
                    var isDeletedData = personChangedEvent.PersonChangeData.FirstOrDefault(x => x.FieldName == "IsDeleted");

                    // Without an "IsDeleted" field the person counts as not deleted; bool.Parse
                    // accepts "True" or "False" in any letter case and throws for any other text.
                    bool isDeleted = isDeletedData != null ? bool.Parse(isDeletedData.NewValue) : false;

                    // The login of the changed person is read from the backend by PersonId, while
                    // personChangedEvent.Login names who made the change.
                    string modifiedLogin = backend.GetPerson(personChangedEvent.PersonId).Login;
                    if (isDeleted)
                    {
                        // A deletion reports only the two logins and leaves out the individual
                        // field changes.
                        return infoSB.Append("Person with login \"" + modifiedLogin + "\" was deleted by \"" + personChangedEvent.Login + "\"").ToString();
                    }

                    infoSB.Append($"\"{personChangedEvent.Login}\"" + $" changed person \"{modifiedLogin}\". ");
                    for (int i = 0; i < personChangedEvent.PersonChangeData.Count; ++i)
                    {
                        var modifiedField = personChangedEvent.PersonChangeData[i];
                        // For an ordinary edit every changed field is listed with its old and new
                        // value, numbered from 1.
                        infoSB.Append(string.Format("{0}) Changed field: \"{1}\", old value: \"{2}\", new value: \"{3}\" ", i + 1, modifiedField.FieldName, modifiedField.OldValue, modifiedField.NewValue));
                    }

                    return infoSB.ToString();
                }
            }
            // Null is returned for a context that matches none of the interfaces checked above.
            return null;
        }
    }
    #endregion
}
