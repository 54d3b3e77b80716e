// Stand-in for the maker's arguments of an object request to Pilot-Server's remote API.
using System;

namespace Welletec.Pilot.Server.Api.Contracts
{
    public class RequestArguments
    {
        public Guid[] Ids { get; set; }
    }
}
