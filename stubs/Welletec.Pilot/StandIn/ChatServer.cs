// Stand-in for the server side of 005's chat contract (ICustomServerContract), which no part
// holds: one connection of a signed-in person to the database's chat, the chat that is about no
// object. Added messages stay in memory and reach every connected callback.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ServerApiFactory.Contracts;

namespace Welletec.Pilot.StandIn
{
    internal class ChatServer : ICustomServerContract
    {
        private static readonly Dictionary<PilotDatabase, List<ICustomServerCallback>> Callbacks = new Dictionary<PilotDatabase, List<ICustomServerCallback>>();

        private readonly PilotDatabase _database;
        private readonly DbPerson _person;

        public ChatServer(PilotDatabase database, DbPerson person, ICustomServerCallback callback)
        {
            _database = database;
            _person = person;
            lock (Callbacks)
            {
                if (!Callbacks.ContainsKey(database))
                    Callbacks[database] = new List<ICustomServerCallback>();
                if (callback != null)
                    Callbacks[database].Add(callback);
            }
        }

        public Task<List<Message>> GetMessagesAsync()
        {
            lock (_database)
                return Task.FromResult(GetChat().Messages.Select(ToMessage).ToList());
        }

        public Task AddMessageAsync(string text)
        {
            var message = new DbMessage { Id = Guid.NewGuid(), Type = "TextMessage", CreatorId = _person.Id, ClientDateUtc = DateTime.UtcNow, Text = text };
            lock (_database)
                GetChat().Messages.Add(message);
            List<ICustomServerCallback> callbacks;
            lock (Callbacks)
                callbacks = Callbacks[_database].ToList();
            callbacks.ForEach(c => c.OnMessageAdded(ToMessage(message)));
            return Task.CompletedTask;
        }

        private DbChat GetChat()
        {
            var chat = _database.Chats.FirstOrDefault(c => c.ObjectId == Guid.Empty);
            if (chat == null)
                _database.Chats.Add(chat = new DbChat { Id = Guid.NewGuid() });
            return chat;
        }

        private Message ToMessage(DbMessage message) =>
            new Message { Author = _database.GetPerson(message.CreatorId)?.DisplayName, Text = message.Text, Timestamp = message.ClientDateUtc };
    }
}
