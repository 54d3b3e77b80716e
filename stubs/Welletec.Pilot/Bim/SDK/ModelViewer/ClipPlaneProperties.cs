// Stand-in for the BIM client's clip plane properties: a point of the plane and its normal.
namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class ClipPlaneProperties
    {
        public ClipPlaneProperties(float x, float y, float z, float normalX, float normalY, float normalZ)
        {
            X = x;
            Y = y;
            Z = z;
            NormalX = normalX;
            NormalY = normalY;
            NormalZ = normalZ;
        }

        public float X { get; }
        public float Y { get; }
        public float Z { get; }
        public float NormalX { get; }
        public float NormalY { get; }
        public float NormalZ { get; }
    }
}
