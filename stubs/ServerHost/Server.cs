// Stand-in for Pilot-Server's extension host: composes the extensions with the services that they
// import and hands them the events of an input file.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Welletec.Pilot.SDK.Common.WorkingDaysCalendar;
using Welletec.Pilot.ServerExtensions.SDK;
using Welletec.Pilot.StandIn;

namespace ServerHost
{
    public class Server
    {
        private readonly TextWriter _output;
        private readonly MetricsEvents _metricsEvents = new MetricsEvents();
        private readonly List<IServerActivity> _activities;
        private readonly List<IUserActionAppender> _appenders;

        public Server(IEnumerable<string> extensionPaths, TextWriter output)
        {
            _output = output;
            var catalog = new AggregateCatalog(extensionPaths.Select(p => new AssemblyCatalog(Assembly.LoadFrom(Path.GetFullPath(p)))));
            var container = new CompositionContainer(catalog);
            container.ComposeExportedValue<IMetricsEvents>(_metricsEvents);
            container.ComposeExportedValue<IWorkingCalendarManager>(new WorkingCalendarManager());
            _activities = container.GetExportedValues<IServerActivity>().ToList();
            _appenders = container.GetExportedValues<IUserActionAppender>().ToList();
            ServesMetrics = container.GetExportedValues<IMetricsApi>().Any();
        }

        public bool ServesMetrics { get; }

        /// <summary>
        /// Runs the input file's automation events ("activities"), audit events ("audit") and
        /// metrics events ("metrics"), in this order.
        /// </summary>
        public void Run(string inputPath)
        {
            var input = JObject.Parse(File.ReadAllText(inputPath));
            var db = new Lazy<PilotDatabase>(PilotDatabase.Open);
            foreach (var e in input["activities"] ?? new JArray())
                RunActivity(db.Value, e);
            foreach (var e in input["audit"] ?? new JArray())
                RunAudit(db.Value, e);
            foreach (var e in input["metrics"] ?? new JArray())
                _metricsEvents.Raise((string)e["event"], (JObject)e);
        }

        private void RunActivity(PilotDatabase db, JToken e)
        {
            var name = (string)e["activity"];
            var backend = new ModifierBackend(db, null);
            var source = backend.GetObject((Guid)e["source"]);
            _output.WriteLine($"{name} on {e["source"]}:");
            var activity = _activities.FirstOrDefault(a => a.Name == name);
            var modifier = new Modifier(db, _output);
            try
            {
                if (activity == null || source == null)
                    throw new InvalidOperationException(activity == null ? "no such activity" : "no such object");
                var parameters = e["params"]?.ToObject<Dictionary<string, object>>() ?? new Dictionary<string, object>();
                activity.RunAsync(modifier, backend, new ActivityContext(parameters), new ActivityContext(source)).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                _output.WriteLine("  error: " + ex.Message);
            }
            if (modifier.ChangeCount == 0)
                _output.WriteLine("  no changes");
        }

        private void RunAudit(PilotDatabase db, JToken e)
        {
            var kind = (string)e["context"];
            var type = Type.GetType(typeof(EventContext).Namespace + "." + kind + "Context");
            if (type == null || !type.IsSubclassOf(typeof(EventContext)))
                type = typeof(EventContext);
            var context = (EventContext)e.ToObject(type);
            var backend = new ModifierBackend(db, context.Login);
            context.Resolve(backend);
            foreach (var appender in _appenders)
            {
                var text = appender.ProcessEvent(backend, context);
                _output.WriteLine($"{kind}: {(text == null ? "(null)" : text.Length == 0 ? "(empty)" : text.TrimEnd())}");
            }
        }
    }
}
