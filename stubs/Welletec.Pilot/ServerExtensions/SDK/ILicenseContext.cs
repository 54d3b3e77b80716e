// Stand-in for the server SDK's audit context of a licence taken or given back.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface ILicenseContext : IBaseEventContext
    {
        int LicenseType { get; }
        int PersonId { get; }
    }
}
