/*
 * Serves a share link page and its download: Index checks the id and renders the link's state, and
 * Download returns the link's files as one zip attachment once the file loader service has checked
 * the password.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using PilotShare.Server.Models;
using System;
using System.Threading.Tasks;

namespace PilotShare.Server.Controllers
{
    public partial class FilesController : Controller
    {
        [HttpPost]
        [Route("/files/download/")]
        public async Task<IActionResult> Download([FromBody] FileDownloadData data)
        {
            // A null or malformed Id throws here, and ExceptionHandlerMiddleware turns that into a
            // JSON 500 reply.
            var guid = new Guid(data.Id);

            var file = await _fileLoaderService.LoadFilesAsync(guid, data.Password);
            // With a non-empty localized word the file is named host-word-guid.zip; otherwise it
            // is just guid.zip.
            if (Constants.LocalizeDownloadFile.Length != 0)
            {
                var domain = HttpContext.Request.Host.Host;
                return File(file, "application/octet-stream", $"{domain}-{Constants.LocalizeDownloadFile}-{guid}.zip");
            }
            else
            {
                return File(file, "application/octet-stream", $"{guid}.zip");
            }
        }

        [Route("/files/{id}")]
        public async Task<IActionResult> Index(string id)
        {
            // Anything that is not a GUID, including the literal 404, goes back to /Home.
            if (String.Equals("404", id) || !Guid.TryParse(id, out var guid))
            {
                return Redirect("/Home");
            }

            var state = await _linkStateProvider.GetStateLinkAsync(guid);

            // The state is compared by reference with the static sentinels; UnknownError is what
            // LinkStateProvider returns for a missing link.
            if (State.Unknown == state || State.UnknownError == state)
            {
                return Redirect("/Home");
            }

            return View(new FileModel() { State = state });
        }
    }

    public class FileDownloadData
    {
        public string Id { get; set; }

        public string Password { get; set; }
    }

    public class FileModel
    {
        public State State { get; set; }

        public Exception Exception { get; set; }
    }
}
