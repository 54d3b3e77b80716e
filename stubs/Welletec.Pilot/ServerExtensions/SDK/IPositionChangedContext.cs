// Stand-in for the server SDK's audit context of a changed organisation unit.
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IPositionChangedContext : IBaseEventContext
    {
        NOrganisationUnit Updated { get; }
    }
}
