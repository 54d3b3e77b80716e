/*
 * Exposes the remote server version and this server's version as strings.
 */
namespace PilotShare.Server.Models
{
    public interface IServerVersionInfoService
    {
        string PilotServerVersion { get; }
        string PilotShareServerVersion { get; }
    }
}
