// Stand-in for the server API's data class of an opened database: loads the database's objects
// from the stand-in database.
using System;
using System.Linq;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.DataClasses
{
    public class DDatabaseInfo
    {
        internal PilotDatabase Database { get; set; }

        public DObject LoadObject(Guid id)
        {
            var obj = Database.GetObject(id) ?? throw new ArgumentException($"No object {id}");
            return new DObject
            {
                Files = obj.ActualFileSnapshot.Files
                    .Select(f => new DFile { Id = f.Id, Name = f.Name, Size = f.Size }).ToList()
            };
        }
    }
}
