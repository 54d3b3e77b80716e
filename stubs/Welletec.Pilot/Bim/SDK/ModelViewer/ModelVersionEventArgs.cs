// Stand-in for the BIM client's model version event data.
using System;

namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class ModelVersionEventArgs : EventArgs
    {
        public ModelVersionEventArgs(DateTime version)
        {
            Version = version;
        }

        public DateTime Version { get; }
    }
}
