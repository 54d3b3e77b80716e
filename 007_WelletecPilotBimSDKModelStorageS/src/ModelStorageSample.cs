/*
 * MEF-exported plugin that, on construction, starts its own thread with a WPF dispatcher, shows
 * the plugin window there and binds it to a new PluginViewModel. The window is also passed in as
 * the view model's update listener, so log changes can scroll it. Closing the window shuts that
 * dispatcher down and makes the view model dispose its model storage.
 */
using System.ComponentModel.Composition;
using System.Threading;
using System.Windows.Threading;
using Welletec.Pilot.SDK;

namespace Welletec.Pilot.Bim.SDK.ModelStorageSample
{
    [Export(typeof(IDataPlugin))]
    public class ModelStorageSample : IDataPlugin
    {
        private readonly IPilotServiceProvider _pilotServiceProvider;

        private PluginViewModel _pluginViewModel;

        [ImportingConstructor]
        public ModelStorageSample(IPilotServiceProvider pilotServiceProvider)
        {
            _pilotServiceProvider = pilotServiceProvider;
            InitPlugin();
        }

        private void InitPlugin()
        {
            var pluginThread = new Thread(() =>
            {
                var pluginDispatcher = Dispatcher.CurrentDispatcher;
                var pluginWindow = new PluginWindow();
                _pluginViewModel = new PluginViewModel(_pilotServiceProvider, pluginDispatcher, pluginWindow);
                pluginWindow.DataContext = _pluginViewModel;
                pluginWindow.Closed += (s, e) =>
                {
                    pluginDispatcher.InvokeShutdown();
                    pluginDispatcher = null;
                    _pluginViewModel.OnPluginWindowClosed();
                };
                pluginWindow.Show();
                Dispatcher.Run();
            });
            // WPF windows need an STA thread, and IsBackground lets the process exit without
            // waiting for this dispatcher loop.
            pluginThread.SetApartmentState(ApartmentState.STA);
            pluginThread.IsBackground = true;
            pluginThread.Start();
        }
    }
}
