/*
 * Razor page model for the error page that reports the current request's trace id.
 */
using System.Diagnostics;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;

namespace UrlsHandlerSample.Pages;

[IgnoreAntiforgeryToken]
[ResponseCache(Duration = 0, Location = ResponseCacheLocation.None, NoStore = true)]
public class ErrorModel : PageModel
{
    public string? RequestId { get; set; }

    public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);

    public void OnGet()
    {
        // Prefers the ambient Activity id and falls back to the server's trace identifier.
        RequestId = Activity.Current?.Id ?? HttpContext.TraceIdentifier;
    }
}
