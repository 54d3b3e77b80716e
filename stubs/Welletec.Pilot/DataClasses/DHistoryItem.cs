// Stand-in for the server API's data class DHistoryItem, named by the API's signatures.
namespace Welletec.Pilot.DataClasses
{
    public class DHistoryItem
    {
    }
}
