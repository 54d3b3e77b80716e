// Stand-in for the BIM client's model tabs service, which the client hands to plug-ins through
// IPilotServiceProvider: it shows a plug-in's view in a tab beside the model and reports models
// loaded and closed.
using System;
using Welletec.Pilot.Bim.SDK.ModelTab.BottomPanel;
using Welletec.Pilot.Bim.SDK.ModelTab.SidebarTab;

namespace Welletec.Pilot.Bim.SDK.ModelTab
{
    public interface IModelTabsManager
    {
        event EventHandler<ModelTabEventArgs> ModelLoaded;
        event EventHandler<ModelTabEventArgs> ModelClosed;

        /// <summary>The view is the plug-in's WPF control, which the client shows in the tab.</summary>
        ISidebarTab AddSidebarTab(string title, object view);

        /// <summary>The view is the plug-in's WPF control, which the client shows in the bottom panel.</summary>
        IBottomPanelTab AddBottomPanelTab(string title, object view);
    }
}
