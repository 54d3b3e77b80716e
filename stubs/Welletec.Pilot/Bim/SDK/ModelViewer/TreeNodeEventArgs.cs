// Stand-in for the BIM client's model tree event data: the element whose node changed.
using System;

namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class TreeNodeEventArgs : EventArgs
    {
        public TreeNodeEventArgs(IModelElementId id)
        {
            Id = id;
        }

        public IModelElementId Id { get; }
    }
}
