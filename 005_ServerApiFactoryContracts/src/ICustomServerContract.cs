/*
 * Declares an asynchronous contract that adds a message from plain text and returns the stored
 * Message list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ServerApiFactory.Contracts
{

    public interface ICustomServerContract
    {
        Task AddMessageAsync(string text);
        Task<List<Message>> GetMessagesAsync();
    }
}
