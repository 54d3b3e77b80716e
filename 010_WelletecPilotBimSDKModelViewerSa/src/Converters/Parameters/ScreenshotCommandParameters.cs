namespace Welletec.Pilot.Bim.SDK.ModelViewerSample.Converters.Parameters
{
    /// <summary>
    /// Raw texts of the screenshot width and height boxes.
    /// </summary>
    public class ScreenshotCommandParameters
    {
        public string Width { get; }
        public string Height { get; }

        public ScreenshotCommandParameters(string width, string height)
        {
            Width = width;
            Height = height;
        }
    }
}
