using PilotShare.Server.Models;

namespace PilotShare.Server.Controllers
{
    public partial class FilesController
    {
        private readonly IFileLoaderService _fileLoaderService;
        private readonly ILinkStateProvider _linkStateProvider;

        /// <summary>
        /// ASP.NET Core injects both services when it creates the controller.
        /// </summary>
        public FilesController(IFileLoaderService fileLoaderService, ILinkStateProvider linkStateProvider)
        {
            _fileLoaderService = fileLoaderService;
            _linkStateProvider = linkStateProvider;
        }
    }
}
