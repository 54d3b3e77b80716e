using System.ComponentModel.Composition;
using System.Linq;
using Welletec.Pilot.Bim.SDK.ModelTab;
using Welletec.Pilot.SDK;

namespace Welletec.Pilot.Bim.SDK.ModelViewerSample
{
    /// <summary>
    /// MEF discovers this export as a data plugin, and the host supplies the service provider
    /// through the importing constructor. The panel goes into the sidebar and follows the models
    /// that the client loads and closes.
    /// </summary>
    [Export(typeof(IDataPlugin))]
    public class ModelViewerSample : IDataPlugin
    {
        private readonly PluginViewModel _pluginViewModel;

        [ImportingConstructor]
        public ModelViewerSample(IPilotServiceProvider pilotServiceProvider)
        {
            var modelTabsManager = pilotServiceProvider.GetServices<IModelTabsManager>().First();
            var pluginView = new PluginView();
            _pluginViewModel = new PluginViewModel(pluginView);
            pluginView.DataContext = _pluginViewModel;
            _pluginViewModel.SidebarTab = modelTabsManager.AddSidebarTab("Model viewer sample", pluginView);
            modelTabsManager.ModelLoaded += (s, e) => _pluginViewModel.OnModelLoaded(e.ModelViewer);
            modelTabsManager.ModelClosed += (s, e) => _pluginViewModel.OnModelClosed();
        }
    }
}
