/*
 * Server address, license code and credentials that ServerApiWrapper.Connect reads from
 * appsettings.json.
 */
using System;

namespace PilotShare.Server.Models
{
    public class AuthSettings
    {
        public string Url { get; set; }

        public Int32 LicenseCode { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }

    }
}
