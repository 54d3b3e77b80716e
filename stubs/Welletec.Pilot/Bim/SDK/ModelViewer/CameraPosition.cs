// Stand-in for the BIM client's camera position: plain values.
namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class CameraPosition
    {
        public CameraPosition(
            double x, double y, double z,
            float eyeX, float eyeY, float eyeZ,
            double pivotX, double pivotY, double pivotZ,
            float angle)
        {
            X = x;
            Y = y;
            Z = z;
            EyeX = eyeX;
            EyeY = eyeY;
            EyeZ = eyeZ;
            PivotX = pivotX;
            PivotY = pivotY;
            PivotZ = pivotZ;
            Angle = angle;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public float EyeX { get; }
        public float EyeY { get; }
        public float EyeZ { get; }
        public double PivotX { get; }
        public double PivotY { get; }
        public double PivotZ { get; }
        public float Angle { get; }
    }
}
