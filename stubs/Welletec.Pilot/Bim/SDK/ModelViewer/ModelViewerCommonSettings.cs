// Stand-in for the BIM client's display settings common to every model viewer.
namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class ModelViewerCommonSettings
    {
        public bool UseCameraAnimation { get; set; }
    }
}
