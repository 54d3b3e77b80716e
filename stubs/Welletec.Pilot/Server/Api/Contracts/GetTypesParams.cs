// Stand-in for the maker's parameters of a request for the database's object types.
namespace Welletec.Pilot.Server.Api.Contracts
{
    public class GetTypesParams
    {
    }
}
