// Stand-in for the client SDK's data plug-in contract: the desktop and BIM clients compose every
// export of this type.
namespace Welletec.Pilot.SDK
{
    public interface IDataPlugin
    {
    }
}
