// Stand-in for a tab of the BIM client's bottom panel that holds a plug-in's view.
namespace Welletec.Pilot.Bim.SDK.ModelTab.BottomPanel
{
    public interface IBottomPanelTab
    {
        bool IsVisible { get; set; }
    }
}
