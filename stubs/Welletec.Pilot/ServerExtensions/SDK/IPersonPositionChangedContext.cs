// Stand-in for the server SDK's audit context of a person put on or taken off a position.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IPersonPositionChangedContext : IBaseEventContext
    {
        PersonOnPositionData PersonOnPositionData { get; }
    }
}
