// Stand-in for the client SDK's object modifier, which the client hands to plug-ins: it collects
// new objects and their attributes and sends them to the server together.
using System;

namespace Welletec.Pilot.SDK
{
    public interface IObjectModifier
    {
        IObjectBuilder CreateById(Guid id, Guid parentId, IType type);

        /// <summary>Sends every change made since the last Apply.</summary>
        void Apply();
    }
}
