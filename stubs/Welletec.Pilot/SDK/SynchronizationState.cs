// Stand-in for the client SDK's synchronization state of a pushed object.
namespace Welletec.Pilot.SDK
{
    public enum SynchronizationState
    {
        /// <summary>The object is the same on the client as on the server.</summary>
        Synchronized
    }
}
