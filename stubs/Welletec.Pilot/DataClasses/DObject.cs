// Stand-in for the server API's data class of an object of the database, as the remote API hands
// it out.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public class DObject
    {
        public DObjectTitle Title { get; set; }

        /// <summary>The files of the object's actual file snapshot.</summary>
        public List<DFile> Files { get; set; } = new List<DFile>();
    }
}
