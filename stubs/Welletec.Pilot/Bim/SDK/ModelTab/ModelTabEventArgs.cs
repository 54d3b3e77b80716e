// Stand-in for the BIM client's model tab event data: the viewer of the model loaded or closed.
using System;
using Welletec.Pilot.Bim.SDK.ModelViewer;

namespace Welletec.Pilot.Bim.SDK.ModelTab
{
    public class ModelTabEventArgs : EventArgs
    {
        public ModelTabEventArgs(IModelViewer modelViewer)
        {
            ModelViewer = modelViewer;
        }

        public IModelViewer ModelViewer { get; }
    }
}
