using System.ComponentModel.Composition;
using System.Linq;
using Welletec.Pilot.Bim.SDK.ModelTab;
using Welletec.Pilot.Bim.SDK.Search;
using Welletec.Pilot.SDK;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample
{
    /// <summary>
    /// MEF discovers this export as a data plugin, and the host supplies the service provider
    /// through the importing constructor. The search tab goes into the bottom panel and follows the
    /// models that the client loads and closes.
    /// </summary>
    [Export(typeof(IDataPlugin))]
    public class BottomPanelTabSample : IDataPlugin
    {
        private readonly BottomTabControlViewModel _viewModel;

        [ImportingConstructor]
        public BottomPanelTabSample(IPilotServiceProvider pilotServiceProvider)
        {
            var modelTabsManager = pilotServiceProvider.GetServices<IModelTabsManager>().First();
            var bottomTabControl = new BottomTabControl();
            _viewModel = new BottomTabControlViewModel(pilotServiceProvider.GetServices<IModelSearchManager>().First(),
                pilotServiceProvider.GetServices<IObjectsRepository>().First());
            bottomTabControl.DataContext = _viewModel;
            _viewModel.BottomTab = modelTabsManager.AddBottomPanelTab(Properties.Resources.Search, bottomTabControl);
            modelTabsManager.ModelLoaded += (s, e) => _viewModel.OnModelLoaded(e.ModelViewer);
            modelTabsManager.ModelClosed += (s, e) => _viewModel.OnModelClosed();
        }
    }
}
