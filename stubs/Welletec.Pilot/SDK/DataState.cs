// Stand-in for the client SDK's state of a pushed object.
namespace Welletec.Pilot.SDK
{
    public enum DataState
    {
        /// <summary>The object is loaded and exists.</summary>
        Existed
    }
}
