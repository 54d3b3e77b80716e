// Stand-in for the BIM client's display settings, which a plug-in reads, changes and hands back.
namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class DisplaySettings
    {
        public ModelViewerCommonSettings ModelViewerCommonSettings { get; set; } = new ModelViewerCommonSettings();
    }
}
