namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters
{
    /// <summary>
    /// Raw texts of the camera boxes: position, eye direction, pivot and angle.
    /// </summary>
    public class CameraCommandParameters
    {
        public string X { get; }
        public string Y { get; }
        public string Z { get; }
        public string EyeX { get; }
        public string EyeY { get; }
        public string EyeZ { get; }
        public string PivotX { get; }
        public string PivotY { get; }
        public string PivotZ { get; }
        public string Angle { get; }

        /// <summary>
        /// Keeps each text as typed, possibly empty or not a number; nothing is parsed or checked
        /// here. CameraPosition takes doubles for coordinates and floats for eye and angle.
        /// </summary>
        public CameraCommandParameters(string x, string y, string z, string eyeX, string eyeY, string eyeZ,
            string pivotX, string pivotY, string pivotZ, string angle)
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
    }
}
