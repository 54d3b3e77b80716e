/*
 * Fetches messages through a contract built from an HTTP client and a callback object, shows them
 * once as a two-column table, then waits for the Q key. The callback's OnMessageAdded draws its
 * own separate live table.
 */
using System.Text.Json;
using Welletec.Pilot.Server.Api;
using ServerApiFactory.Contracts;
using Spectre.Console;


var client = new HttpPilotClient(new Configuration {
    Url = "http://localhost:5545",
    Username = "admin",
    Password = "admin"
});

var serverContract = ConnectionFactory.GetClient<ICustomServerContract>(client, new CustomServerCallback());

var messages = await serverContract.GetMessagesAsync();
var table = new Table();
table.AddColumn("UserName");
table.AddColumn("Messages");

messages.ForEach(message => table.AddRow(message.Author, message.Text));

// The live display refreshes once and finishes immediately, and AutoClear(false) leaves the
// rendered table on screen afterwards.
await AnsiConsole.Live(table)

    .AutoClear(false)
    .Overflow(VerticalOverflow.Ellipsis)

    .StartAsync(async ctx => {
        ctx.Refresh();
        await Task.CompletedTask;
    });

// Keeps the process alive. Keys other than Q are ignored, and returning from top-level code ends
// the program.
while (true) {
    switch (Console.ReadKey().Key) {        
        case ConsoleKey.Q:
            return;
    }
}


class CustomServerCallback : ICustomServerCallback {
    public void OnMessageAdded(Message message) {
        AnsiConsole.Live(new Table())

            .AutoClear(false)
            .Overflow(VerticalOverflow.Ellipsis)

            .StartAsync(async ctx => {
                var table = new Table();
                table.AddColumn("UserName");
                table.AddColumn("Messages");
                
                table.AddRow("UserName", "SampleTest");

                ctx.UpdateTarget(table); 
            });
    }
}
