// Stand-in for the server API's error for a file that its archive does not hold.
using System;

namespace Welletec.Pilot.Server.Api.Contracts
{
    public class FileArchiveException : Exception
    {
        public FileArchiveException(string message) : base(message)
        {
        }
    }
}
