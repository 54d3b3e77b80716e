// Stand-in for the BIM client's selection event data: the ids selected now, none when cleared.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.ModelViewer
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(IEnumerable<IModelElementId> selectedIds)
        {
            SelectedIds = selectedIds;
        }

        public IEnumerable<IModelElementId> SelectedIds { get; }
    }
}
