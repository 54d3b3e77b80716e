// Stand-in for Pilot-Server as the host of server extensions: loads the extension assemblies named
// on the command line through MEF and drives them from the input file over the stand-in database
// in PILOT_DATA.
using System;
using System.Linq;

namespace ServerHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: ServerHost <input.json> <extension.dll>...");
                return 1;
            }

            var server = new Server(args.Skip(1), Console.Out);
            server.Run(args[0]);
            if (server.ServesMetrics)
            {
                Console.WriteLine("Metrics at http://localhost:1234/metrics; press Enter to stop.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
