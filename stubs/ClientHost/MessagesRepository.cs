// Stand-in for the desktop client's messages repository: the chats and messages of the stand-in
// database.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welletec.Pilot.SDK;
using Welletec.Pilot.SDK.Data;
using Welletec.Pilot.StandIn;

namespace ClientHost
{
    public class MessagesRepository : IMessagesRepository
    {
        private readonly PilotDatabase _database;

        public MessagesRepository(PilotDatabase database)
        {
            _database = database;
        }

        public Task<IChat> LoadChatAsync(Guid chatId)
        {
            var chat = _database.Chats.FirstOrDefault(c => c.Id == chatId);
            return Task.FromResult<IChat>(new Chat(chat?.Id ?? Guid.Empty));
        }

        public Task<IEnumerable<IChatMessage>> LoadMessagesAsync(Guid chatId, DateTime dateFrom, DateTime dateTo, int maxNumber)
        {
            var messages = _database.Chats.FirstOrDefault(c => c.Id == chatId)?.Messages ?? new List<DbMessage>();
            IEnumerable<IChatMessage> result = messages
                .Where(m => m.ClientDateUtc >= dateFrom && m.ClientDateUtc <= dateTo)
                .OrderBy(m => m.ClientDateUtc)
                .Take(maxNumber)
                .Select(m => new ChatMessage(m, messages))
                .ToList();
            return Task.FromResult(result);
        }

        private record Chat(Guid Id) : IChat;

        private class ChatMessage : IChatMessage, ITextMessageData
        {
            private readonly DbMessage _message;
            private readonly List<DbMessage> _chatMessages;

            public ChatMessage(DbMessage message, List<DbMessage> chatMessages)
            {
                _message = message;
                _chatMessages = chatMessages;
            }

            public Guid Id => _message.Id;
            public MessageType Type => Enum.Parse<MessageType>(_message.Type);
            public int CreatorId => _message.CreatorId;
            public DateTime ClientDateUtc => _message.ClientDateUtc;
            public Guid RelatedMessageId => _message.RelatedMessageId;
            public string Text => _message.Text;

            public IEnumerable<IChatMessage> RelatedMessages => _chatMessages
                .Where(m => m.RelatedMessageId == Id)
                .Select(m => new ChatMessage(m, _chatMessages));

            /// <summary>The text of any kind of message, as ITextMessageData.</summary>
            public T GetData<T>() => (T)(object)this;
        }
    }
}
