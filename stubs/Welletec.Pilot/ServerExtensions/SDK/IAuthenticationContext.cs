// Stand-in for the server SDK's audit context of a sign-in.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IAuthenticationContext : IBaseEventContext
    {
        string Message { get; }
    }
}
