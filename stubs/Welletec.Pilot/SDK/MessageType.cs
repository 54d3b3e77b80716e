// Stand-in for the client SDK's kinds of chat message.
namespace Welletec.Pilot.SDK
{
    public enum MessageType
    {
        TextMessage,
        File,
        History
    }
}
