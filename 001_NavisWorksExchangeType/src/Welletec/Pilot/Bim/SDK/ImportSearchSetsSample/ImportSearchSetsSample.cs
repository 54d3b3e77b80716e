using System.ComponentModel.Composition;
using System.Linq;
using Welletec.Pilot.Bim.SDK.ImportSearchSetsSample.Import;
using Welletec.Pilot.Bim.SDK.ModelTab;
using Welletec.Pilot.SDK;

namespace Welletec.Pilot.Bim.SDK.ImportSearchSetsSample
{
    /// <summary>
    /// MEF discovers this export as a data plugin, and the host supplies the service provider
    /// through the importing constructor. When the client loads a coordination model, the user
    /// picks an exchange file and its search sets are imported under that model.
    /// </summary>
    [Export(typeof(IDataPlugin))]
    public class ImportSearchSetsSample : IDataPlugin
    {
        [ImportingConstructor]
        public ImportSearchSetsSample(IPilotServiceProvider pilotServiceProvider)
        {
            var modelTabsManager = pilotServiceProvider.GetServices<IModelTabsManager>().First();
            var repository = pilotServiceProvider.GetServices<IObjectsRepository>().First();
            var modifier = pilotServiceProvider.GetServices<IObjectModifier>().First();
            modelTabsManager.ModelLoaded += (s, e) =>
            {
                var importService = new ImportService(e.ModelViewer.ModelId, repository, modifier);
                importService.ImportFromNavisWorks();
                importService.Dispose();
            };
        }
    }
}
