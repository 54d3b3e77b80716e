// Stand-in for the client SDK's search result.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.SDK
{
    public interface ISearchResult
    {
        /// <summary>The ids of the objects found.</summary>
        IList<Guid> Result { get; }
    }
}
