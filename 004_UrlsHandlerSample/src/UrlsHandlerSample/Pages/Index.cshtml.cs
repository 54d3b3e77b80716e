/*
 * Handles the start page's two forms. A connect post authenticates the shared client with the
 * posted server, database, login, password and license. A register post then registers a callback
 * URL handler through that client. Connect errors become model errors on the page, while register
 * errors go to TempData and a redirect, so they survive into the next GET.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using UrlsHandlerSample.Services;

namespace UrlsHandlerSample.Pages
{
    public class IndexModel : PageModel
    {
        [BindProperty]
        public bool RegisterSuccess { get; } = false;

        [BindProperty]
        public string? ConnectionError { get; } = null;

        [BindProperty]
        public string? Error { get; } = null;

        [BindProperty]
        public ConnectionFormModel ConnectionFormModel { get; set; } = new();

        [BindProperty]
        public RegisterFormModel RegisterFormModel { get; set; } = new();

        /// <summary>
        /// Set only after a successful connect; on later posts its value comes from the posted form
        /// and defaults to false when absent.
        /// </summary>
        [BindProperty]
        public bool IsRegisterButtonEnabled { get; set; } = false;

        /// <summary>
        /// Holds the connection form as JSON after a successful connect; as TempData it is kept for
        /// the next request only until it is read.
        /// </summary>
        [TempData]
        public string? ConnectionFormDataJson { get; set; }

        public IActionResult OnPostRegister()
        {
            try
            {
                var registerService = HttpContext.RequestServices.GetRequiredService<IPilotRegisterService>();
                registerService.RegisterHandler(RegisterFormModel.HandlerName!, new Uri(RegisterFormModel.CallbackUrl!));
            }
            catch (Exception ex)
            {
                // The redirect drops ModelState, so the message travels in TempData instead.
                TempData["ErrorMessage"] = ex.Message;
                return RedirectToPage();
            }

            // Clearing ModelState makes the re-rendered form use the model's values rather than
            // the posted ones.
            ModelState.Clear();
            return Page();
        }

        public async Task<IActionResult> OnPostConnect()
        {
            // Checks only entries under the connection form's prefix, so errors in the unfilled
            // register form don't block a connect.
            if (ModelState.GetFieldValidationState(nameof(ConnectionFormModel)) == ModelValidationState.Invalid)
            {
                return Page();
            }

            if (ConnectionFormModel == null)
                throw new Exception("ConnectionFormModel must not be null");

            try
            {
                var model = ConnectionFormModel;

                var serverConnector = HttpContext.RequestServices.GetRequiredService<IPilotServiceConnector>();
                // The null-forgiving operators rely on the Required checks above having passed.
                await serverConnector.Connect(model.ServerAddress!, model.Database!, model.Login!, model.Password!, model.License);

                IsRegisterButtonEnabled = true;

                ConnectionFormDataJson = JsonConvert.SerializeObject(ConnectionFormModel);

                return Page();
            }
            catch (Exception ex)
            {
                ModelState.AddModelError(string.Empty, ex.Message);
            }

            return Page();
        }
    }

    public class ConnectionFormModel
    {
        [Required(ErrorMessage = "Enter Pilot-Server address")]
        public string? ServerAddress { get; set; }

        [Required(ErrorMessage = "Enter database name")]
        public string? Database { get; set; }

        [Required(ErrorMessage = "Enter license")]
        public int License { get; set; } = 4;

        [Required(ErrorMessage = "Enter login")]
        public string? Login { get; set; }

        [Required(ErrorMessage = "Enter password")]
        public string? Password { get; set; }
    }

    public class RegisterFormModel
    {
        [Required(ErrorMessage = "Enter callback url handler name")]
        public string? HandlerName { get; set; }

        [Required(ErrorMessage = "Enter callback url")]
        public string? CallbackUrl { get; set; }
    }
}
