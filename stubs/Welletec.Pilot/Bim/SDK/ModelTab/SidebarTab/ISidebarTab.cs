// Stand-in for a tab of the BIM client's sidebar that holds a plug-in's view.
namespace Welletec.Pilot.Bim.SDK.ModelTab.SidebarTab
{
    public interface ISidebarTab
    {
        bool IsVisible { get; set; }
    }
}
