/*
 * Immutable pair of the raw ids and version texts, which the view model's element commands parse
 * themselves.
 */
using System;

namespace Welletec.Pilot.Bim.SDK.ModelStorageSample.Converters.Parameters
{
    class CommandParameters
    {
        public string Ids { get; }
        public string Version { get; }

        public CommandParameters(string ids, string version)
        {
            Ids = ids;
            Version = version;
        }
    }
}
