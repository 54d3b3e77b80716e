namespace Welletec.Pilot.Bim.SDK.ModelViewerSample
{
    public interface IUpdateListener
    {
        void OnLogUpdated();

        /// <summary>
        /// The screenshot is a PNG image.
        /// </summary>
        void OnScreenshotUpdated(byte[] screenshot);
    }
}
