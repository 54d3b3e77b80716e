// Stand-in for the server's data classes: an object type.
using System.Collections.Generic;

namespace Welletec.Pilot.DataClasses
{
    public interface INType
    {
        string Name { get; }
        /// <summary>The attributes whose values make an object's title, in order.</summary>
        IReadOnlyList<string> TitleAttributes { get; }

        bool IsTaskType();
    }
}
