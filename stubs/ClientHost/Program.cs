// Stand-in for the desktop client as it loads data plug-ins: composes the plug-in assemblies named
// on the command line through MEF with the stand-in client services, which serve the stand-in
// database in PILOT_DATA, and keeps them running until Enter.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Welletec.Pilot.SDK;
using Welletec.Pilot.StandIn;

namespace ClientHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using var container = Compose(args);
            var plugins = container.GetExportedValues<IDataPlugin>().ToList();
            foreach (var plugin in plugins)
                Console.WriteLine($"Loaded {plugin.GetType().FullName}");
            Console.WriteLine($"{plugins.Count} data plug-in(s) running. Press Enter to stop.");
            Console.ReadLine();
        }

        /// <summary>
        /// The container that holds the plug-ins of these assemblies and the client's services over
        /// the database in PILOT_DATA; the plug-ins are created when their exports are asked for.
        /// </summary>
        public static CompositionContainer Compose(IEnumerable<string> assemblyPaths)
        {
            var database = PilotDatabase.Open();
            var objects = new ObjectsRepository(database);
            var search = new SearchService(database);
            var messages = new MessagesRepository(database);
            var catalog = new AggregateCatalog(assemblyPaths.Select(path => new AssemblyCatalog(Assembly.LoadFrom(Path.GetFullPath(path)))));
            var container = new CompositionContainer(catalog);
            container.ComposeExportedValue<IObjectsRepository>(objects);
            container.ComposeExportedValue<ISearchService>(search);
            container.ComposeExportedValue<IMessagesRepository>(messages);
            return container;
        }
    }
}
