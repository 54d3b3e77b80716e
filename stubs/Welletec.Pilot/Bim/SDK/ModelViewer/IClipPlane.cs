// Stand-in for a clip plane of the BIM client's model viewer.
namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public interface IClipPlane
    {
        uint Id { get; }
        ClipPlaneProperties Properties { get; }
    }
}
