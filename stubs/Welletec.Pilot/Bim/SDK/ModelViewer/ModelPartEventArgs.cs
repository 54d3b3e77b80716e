// Stand-in for the BIM client's model part event data: the id of the model part.
using System;

namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class ModelPartEventArgs : EventArgs
    {
        public ModelPartEventArgs(Guid id)
        {
            Id = id;
        }

        public Guid Id { get; }
    }
}
