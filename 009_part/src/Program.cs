/*
 * Logs into the REST server, loads the stored chat messages into a three-column console table and
 * shows it, then waits for Enter while the callback prints newly pushed messages.
 */
using System;
using System.Threading.Tasks;
using Welletec.Pilot.Server.Api;
using ServerApiFactory.Contracts;
using Spectre.Console;


internal class Program
{
    static async Task Main(string[] args)
    {
        // REST API client
        var proxy = new HttpPilotClient("https://pilot.example:5546/rest");
        proxy.Login("TEST", "password");

        // The callback goes in with the client, so new-message notices reach it rather than the
        // table.
        var customServerContract = ConnectionFactory.GetClient<ICustomServerContract>(proxy, new CustomServerCallback());

        var table = new Table();
        table.AddColumn("Time");
        table.AddColumn("Name");
        table.AddColumn("Body");

        var messages = await customServerContract.GetMessagesAsync();
        // Rows keep the server's order.
        messages.ForEach(message => table.AddRow(message.Timestamp.ToString(), message.Author, message.Text));

        // The live view renders once and returns after 100 ms; the connection stays open, so
        // pushed notices go on arriving until Enter.
        await AnsiConsole.Live(table)
            .StartAsync(async ctx =>
            {
                ctx.Refresh();
                await Task.Delay(100);
            });
        Console.ReadLine();
    }
}

class CustomServerCallback : ICustomServerCallback
{
    public void OnMessageAdded(Message message)
    {
        // Prints outside the table, which stays unchanged.
        Console.WriteLine($"[CALLBACK] New chat message from {message.Author}: {message.Text}");
    }
}
