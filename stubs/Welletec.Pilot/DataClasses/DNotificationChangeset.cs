// Stand-in for the maker's change set of notifications, as IServerCallback names it.
namespace Welletec.Pilot.DataClasses
{
    public class DNotificationChangeset
    {
    }
}
