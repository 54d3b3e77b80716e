// Stand-in for the server SDK's audit context of a metadata change.
namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IMetadataContext : IBaseEventContext
    {
    }
}
