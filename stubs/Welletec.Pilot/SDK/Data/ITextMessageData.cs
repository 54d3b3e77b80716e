// Stand-in for the client SDK's content of a text message.
namespace Welletec.Pilot.SDK.Data
{
    public interface ITextMessageData
    {
        string Text { get; }
    }
}
