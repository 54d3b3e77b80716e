// Stand-in for the maker's result of a server command, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class ServerCommandResult
    {
    }
}
