// Stand-in for the client SDK's messages repository: the chats and their messages.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Welletec.Pilot.SDK
{
    public interface IMessagesRepository
    {
        /// <summary>The chat with this id; a chat with an empty id when there is none.</summary>
        Task<IChat> LoadChatAsync(Guid chatId);

        /// <summary>At most maxNumber messages of the chat whose client date lies between the two dates.</summary>
        Task<IEnumerable<IChatMessage>> LoadMessagesAsync(Guid chatId, DateTime dateFrom, DateTime dateTo, int maxNumber);
    }
}
