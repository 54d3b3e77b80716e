// Stand-in for the maker's common requests of Pilot-Server's API, served from the stand-in database.
using System.Collections.Generic;
using System.Linq;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public class CommonServerApi
    {
        private readonly PilotDatabase _database;

        internal CommonServerApi(PilotDatabase database)
        {
            _database = database;
        }

        public List<DType> GetTypes(GetTypesParams parameters) =>
            _database.Types.Select(t => new DType { Id = t.Id, Title = t.Title }).ToList();

        public void Ping()
        {
        }
    }
}
