/*
 * Prints each object of a server search result as its display name followed by its type name in
 * parentheses; every other server notification it receives is accepted and ignored.
 */
using System;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.Transport;

namespace QuerySearchSample;

public class SearchResultCallBack : IServerCallback
{
	public void NotifySearchResult(DSearchResult searchResult)
	{
		// Writes one line per object, so an empty result prints nothing; an object named Report of
		// type Document prints "- Report (Document)".
		foreach (var obj in searchResult.Objects)
		{
			Console.WriteLine($@"- {obj.DisplayName} ({obj.TypeName})");
		}
	}

	/// <summary>
	/// This and the other empty handlers exist only to satisfy the callback interface, so those
	/// notifications have no effect.
	/// </summary>
	public void NotifyChangeset(DChangeset changeset)
	{
	}

	public void NotifyOrganisationUnitChangeset(OrganisationUnitChangeset changeset)
	{
	}

	public void NotifyPersonChangeset(PersonChangeset changeset)
	{
	}

	public void NotifyDMetadataChangeset(DMetadataChangeset changeset)
	{
	}

	public void NotifyGeometrySearchResult(DGeometrySearchResult searchResult)
	{
	}

	public void NotifyDNotificationChangeset(DNotificationChangeset changeset)
	{
	}

	public void NotifyCommandResult(Guid requestId, byte[] data, ServerCommandResult result)
	{
	}

	public void NotifyChangeAsyncCompleted(DChangeset changeset)
	{
	}

	public void NotifyChangeAsyncError(Guid identity, ProtoExceptionInfo exception)
	{
	}

	public void NotifyCustomNotification(string name, byte[] data)
	{
	}
}
