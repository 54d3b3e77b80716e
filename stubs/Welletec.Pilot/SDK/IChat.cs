// Stand-in for the client SDK's chat.
using System;

namespace Welletec.Pilot.SDK
{
    public interface IChat
    {
        Guid Id { get; }
    }
}
