// Stand-in for the server API's data class of a file in an object's file snapshot.
using System;

namespace Welletec.Pilot.DataClasses
{
    public class DFile
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public long Size { get; set; }
    }
}
