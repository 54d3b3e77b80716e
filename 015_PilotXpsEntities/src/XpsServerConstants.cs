/*
 * Exposes the service name as a static field that is shared and can be reassigned.
 */
namespace Pilot.Xps.Entities
{
    public class XpsServerConstants
    {
        public static string XpsServiceName = "Pilot-XPS-Server";
    }
}
