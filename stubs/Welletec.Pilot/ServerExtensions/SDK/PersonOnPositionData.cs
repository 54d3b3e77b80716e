// Stand-in for the server SDK's data of a person on a position.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public class PersonOnPositionData
    {
        public int PositionId { get; set; }
        public int? Person { get; set; }
        public bool IsRemoving { get; set; }
    }
}
