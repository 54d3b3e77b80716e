// Stand-in for the client SDK's chat message.
using System;
using System.Collections.Generic;

namespace Welletec.Pilot.SDK
{
    public interface IChatMessage
    {
        Guid Id { get; }
        MessageType Type { get; }
        int CreatorId { get; }
        DateTime ClientDateUtc { get; }
        /// <summary>The message that this one edits or answers; empty when none.</summary>
        Guid RelatedMessageId { get; }
        /// <summary>The messages that edit or answer this one.</summary>
        IEnumerable<IChatMessage> RelatedMessages { get; }
        /// <summary>The message's content, as the data type of its kind (e.g. ITextMessageData).</summary>
        T GetData<T>();
    }
}
