/*
 * Handles the landing, privacy and error pages; both error actions tag their view with the current
 * trace id.
 */
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;
using PilotShare.Server.Models;

namespace PilotShare.Server.Controllers
{
    public class HomeController : Controller
    {
        public IActionResult Index()
        {
            // No view is rendered here: the default route and every redirect to /Home end in a
            // redirect to an external site.
            return Redirect("https://files.example/");
        }

        public IActionResult Privacy()
        {
            return View();
        }

        [Route("/error")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult Error()
        {
            // Activity.Current is null outside a traced activity, so the request's TraceIdentifier
            // is the fallback.
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }

        [Route("/error404")]
        [ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
        public IActionResult ErrorNotFound()
        {
            return View(new ErrorViewModel { RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier });
        }
    }
}
