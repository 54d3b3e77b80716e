// Stand-in for the client SDK's object type.
namespace Welletec.Pilot.SDK
{
    public interface IType
    {
        int Id { get; }
        string Title { get; }
    }
}
