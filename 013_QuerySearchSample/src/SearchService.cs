/*
 * Logs in to a server on the local machine and starts the API with a callback that prints search
 * results. It then asks the server to search for objects of the first type it reports.
 */
using System;
using Welletec.Pilot.Common;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api;
using Welletec.Pilot.Server.Api.Contracts;

public class SearchService
{
	public void StartSearch()
	{
		var connection = new ServerConnection("127.0.0.1", 5545);
		const string login = "admin";
		const string password = "<password>";
		var user = connection.TryConnect(login, password, "api-sample v1.0 x64");
		// A null user means the login failed, so the method prints a message and stops before the
		// API is started.
		if (user == null)
		{
			Console.WriteLine("Не удалось подключиться");
			return;
		}

		var api = new PilotServerApi();
		api.Start(new QuerySearchSample.SearchResultCallBack(), connection);
		var types = api.CommonServerApi.GetTypes(new GetTypesParams());
		api.CommonServerApi.Ping();
		var query = new QueryRowGroup
		{
			Operator = RowGroupLogicOperator.And,
			Rows = new[]
				{
					new QueryRow()
					{
						// Filters on type id using the first returned type, so GetTypes must
						// return at least one type.
						Field = SystemFields.TypeId,
						RangeStart = types[0].Id.ToPilotType()
					}
				},
		};
		var request = new DSearchContext
		{
			Query = query,
		};
		api.SearchService.StartSearch(request);
	}
}
