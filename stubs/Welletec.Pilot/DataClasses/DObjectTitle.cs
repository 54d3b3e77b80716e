// Stand-in for the maker's title part of an object: its title, its attribute values and its type.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public class DObjectTitle
    {
        public string Name { get; set; }
        public Dictionary<string, object> Attributes { get; set; }
        public DType Type { get; set; }
    }
}
