// Stand-in for the maker's search of Pilot-Server's API: it evaluates the query's rows against
// the stand-in database's objects and reports the hits through the callback's NotifySearchResult.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public class SearchServiceApi
    {
        private readonly PilotDatabase _database;
        private readonly IServerCallback _callback;

        internal SearchServiceApi(PilotDatabase database, IServerCallback callback)
        {
            _database = database;
            _callback = callback;
        }

        public void StartSearch(DSearchContext context)
        {
            var query = context.Query;
            var hits = _database.Objects
                .Where(o => query.Operator == RowGroupLogicOperator.And ? query.Rows.All(r => Matches(o, r)) : query.Rows.Any(r => Matches(o, r)))
                .Select(o => new DSearchResultObject { DisplayName = _database.GetTitle(o), TypeName = _database.GetType(o.TypeId)?.Name });
            _callback.NotifySearchResult(new DSearchResult { Objects = hits.ToList() });
        }

        private static bool Matches(DbObject obj, QueryRow row)
        {
            var value = row.Field == SystemFields.TypeId ? obj.TypeId : obj.Attributes.GetValueOrDefault(row.Field);
            return Convert.ToString(value, CultureInfo.InvariantCulture) == row.RangeStart?.ToString();
        }
    }
}
