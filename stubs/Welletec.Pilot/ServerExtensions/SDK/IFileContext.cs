// Stand-in for the server SDK's audit context of a file event.
using System;

namespace Welletec.Pilot.ServerExtensions.SDK
{
    public interface IFileContext : IBaseEventContext
    {
        Guid FileId { get; }
        string ObjectTitle { get; }
        int TypeId { get; }
        int PersonId { get; }
    }
}
