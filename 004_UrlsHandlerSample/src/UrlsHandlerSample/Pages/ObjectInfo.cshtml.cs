/*
 * Page model that loads one object by its ObjectId query value and builds a short display title
 * for it.
 */
using System.Text;
using Welletec.Pilot.DataClasses;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using UrlsHandlerSample.Services;

namespace UrlsHandlerSample.Pages
{
    public class ObjectInfoModel : PageModel
    {
        [BindProperty]
        public DObject? Object { get; set; } = null;

        public string GetSimpleTitle()
        {
            if (Object == null)
                return string.Empty;

            var sb = new StringBuilder();

            // The name is used only when a name attribute exists, else the type's title; the
            // creation date and number are then appended when present, e.g. a number attribute of
            // 7 adds " № 7".
            if (Object.Title.Attributes.ContainsKey("name"))
                sb.Append(Object.Title.Name);
            else
                sb.Append(Object.Title.Type.Title);

            if (Object.Title.Attributes.ContainsKey("date_of_creation"))
                sb.Append($" от {Object.Title.Attributes["date_of_creation"]}");

            if (Object.Title.Attributes.ContainsKey("number"))
                sb.Append($" № {Object.Title.Attributes["number"]}");

            return sb.ToString();
        }

        public async Task OnGet()
        {
            // A missing or malformed id returns early and leaves Object null, so the title is
            // empty.
            if (!Guid.TryParse(Request.Query["ObjectId"].ToString(), out var objectId))
                return;

            var objectInfoService = HttpContext.RequestServices.GetRequiredService<IPilotObjectInfoService>();
            Object = await objectInfoService.GetObjectInfo(objectId);
        }
    }
}
