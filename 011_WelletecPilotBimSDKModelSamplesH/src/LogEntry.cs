/*
 * Immutable holder for one log message, fixed at construction.
 */
namespace Welletec.Pilot.Bim.SDK.ModelSamplesHelpers
{
    public class LogEntry
    {
        public string Message { get; }
        public LogEntry(string message)
        {
            Message = message;
        }
    }
}
