using Welletec.Pilot.DataClasses;

namespace UrlsHandlerSample.Services
{
    /// <summary>
    /// Extends the connector, so an implementation also holds the server connection.
    /// </summary>
    public interface IPilotObjectInfoService : IPilotServiceConnector
    {
        Task<DObject> GetObjectInfo(Guid id);
    }
}
