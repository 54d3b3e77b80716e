// Stand-in for the client SDK's builder of one object that the object modifier creates.
namespace Welletec.Pilot.SDK
{
    public interface IObjectBuilder
    {
        IObjectBuilder SetAttribute(string name, string value);
    }
}
