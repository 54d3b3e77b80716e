/*
 * Lets search rows read loaded model parts and re-check whether search can run.
 */
using System.Collections.Generic;

namespace Welletec.Pilot.Bim.SDK.BottomPanelTabSample.Models
{
    public interface ISearchController
    {
        IEnumerable<ModelPartSelection> GetModelParts();
        void InvalidateSearch();
    }
}
