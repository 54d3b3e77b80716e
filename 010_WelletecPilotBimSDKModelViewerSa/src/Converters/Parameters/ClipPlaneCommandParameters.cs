namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters
{
    /// <summary>
    /// Raw texts of the clip plane boxes: a point of the plane and its normal.
    /// </summary>
    public class ClipPlaneCommandParameters
    {
        public string X { get; }
        public string Y { get; }
        public string Z { get; }
        public string NormalX { get; }
        public string NormalY { get; }
        public string NormalZ { get; }

        public ClipPlaneCommandParameters(string x, string y, string z, string normalX, string normalY, string normalZ)
        {
            X = x;
            Y = y;
            Z = z;
            NormalX = normalX;
            NormalY = normalY;
            NormalZ = normalZ;
        }
    }
}
