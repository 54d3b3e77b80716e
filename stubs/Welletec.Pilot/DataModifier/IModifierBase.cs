// Stand-in for the server's modifier contract: the server hands it to an activity, which edits
// objects through it.
using Welletec.Pilot.DataClasses;

namespace Welletec.Pilot.DataModifier
{
    public interface IModifierBase
    {
        IObjectModifier EditObject(INObject obj);
    }
}
