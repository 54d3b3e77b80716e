/*
 * Builds and runs a Razor Pages web app whose services share one connection object: the connector
 * and object-info interfaces resolve to the same singleton, so a connect done on one page is seen
 * by every later request.
 */
using Microsoft.AspNetCore.Builder;
using UrlsHandlerSample.Services;

internal class Program
{
    private static void Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.Services.AddRazorPages();
        builder.Services.AddSingleton<IPilotObjectInfoService>(x => new PilotObjectInfoService());
        // Resolving through the registration above hands out that same instance instead of
        // creating a second, unconnected one.
        builder.Services.AddSingleton<IPilotServiceConnector>(x => x.GetRequiredService<IPilotObjectInfoService>());
        builder.Services.AddSingleton<IServerAddressProvider, ServerAddressProvider>();
        builder.Services.AddScoped<IPilotRegisterService, PilotRegisterService>();
        builder.Services.AddSession();

        var app = builder.Build();

        app.UseSession();

        // Configure the HTTP request pipeline.
        if (!app.Environment.IsDevelopment())
        {
            app.UseExceptionHandler("/Error");
            // The default HSTS value is 30 days. You may want to change this for production scenarios, see https://aka.ms/aspnetcore-hsts.
            app.UseHsts();
        }
        else
        {
            app.UseDeveloperExceptionPage();
        }

        app.UseHttpsRedirection();
        app.UseStaticFiles();
        app.UseRouting();
        app.MapRazorPages();

        app.Run();
    }
}
