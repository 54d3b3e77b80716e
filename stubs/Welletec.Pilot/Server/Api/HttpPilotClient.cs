// Stand-in for the maker's HTTP client of Pilot-Server. It dials no address: it serves the
// stand-in database and checks login and password there; it makes no licence decision.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Welletec.Pilot.DataClasses;
using Welletec.Pilot.Server.Api.Contracts;
using Welletec.Pilot.StandIn;

namespace Welletec.Pilot.Server.Api
{
    public class HttpPilotClient : IDisposable
    {
        internal PilotDatabase Database { get; private set; }
        internal DbPerson Person { get; private set; }

        public HttpPilotClient()
        {
        }

        public HttpPilotClient(HttpClientHandler handler)
        {
        }

        public HttpPilotClient(string url)
        {
        }

        public HttpPilotClient(Configuration configuration)
        {
            Login(configuration.Username, configuration.Password);
        }

        public void Login(string login, string password)
        {
            Database = PilotDatabase.Open();
            Person = Database.Authenticate(login, password)
                ?? throw new UnauthorizedAccessException($"Pilot-Server refused the sign-in of '{login}': wrong login or password");
        }

        public Task AuthenticateUsingLicenseTypeAsync(string url, Credentials credentials, string database, int licenseType)
        {
            Login(credentials.Login, credentials.Password);
            return Task.CompletedTask;
        }

        public Task<List<DObject>> GetObjectsAsync(RequestArguments arguments)
        {
            SignedIn();
            var objects = arguments.Ids.Select(Database.GetObject).Where(o => o != null).Select(o =>
            {
                var type = Database.GetType(o.TypeId);
                var title = new DObjectTitle { Name = Database.GetTitle(o), Attributes = o.Attributes, Type = new DType { Id = type.Id, Title = type.Title } };
                return new DObject { Title = title };
            });
            return Task.FromResult(objects.ToList());
        }

        /// <summary>Registers a URL handler: the server calls the callback URL under the handler's name.</summary>
        public void RegisterUrlHandler(string name, Uri callbackUri)
        {
            SignedIn();
            Database.UrlHandlers[name] = callbackUri;
            Console.WriteLine($"Pilot-Server stand-in: URL handler '{name}' registered by {Person.Login}, callback {callbackUri}");
        }

        internal DbPerson SignedIn() => Person ?? throw new InvalidOperationException("Not signed in to Pilot-Server");

        /// <summary>
        /// Dispose only forgets the signed-in person, so GetObjectsAsync and RegisterUrlHandler
        /// throw InvalidOperationException afterwards; Database stays set and nothing else is
        /// released.
        /// </summary>
        public void Dispose()
        {
            Person = null;
        }
    }
}
