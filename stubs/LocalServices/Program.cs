// Stand-in for the services that the program reaches on this machine and in the cloud. Each service
// is a class of this project that tests start in-process on loopback; run as a program, this starts
// them all and serves until Ctrl+C or end of standard input.
namespace LocalServices;

public static class Program
{
    public static async Task<int> Main(string[] args)
    {
        if (args.Length > 0 && args[0] == "webview")
            return await CloudClient.CloudClientHelper.RunAsync();
        var running = new List<IAsyncDisposable>();
        running.Add(await Ula.UlaService.StartAsync(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), Ula.UlaService.DefaultPort));
        running.Add(await Cosmos.CosmosService.StartAsync());
        running.Add(await Cloud.CloudService.StartAsync(Cloud.CloudService.DefaultPort));

        Console.WriteLine("Local services are ready. Press Ctrl+C or close standard input to stop.");
        using var stopped = new CancellationTokenSource();
        Console.CancelKeyPress += (_, e) =>
        {
            e.Cancel = true;
            stopped.Cancel();
        };
        await Task.WhenAny(Task.Run(() =>
        {
            while (Console.In.ReadLine() is not null)
            {
            }
        }), Task.Delay(Timeout.Infinite, stopped.Token).ContinueWith(_ => { }));

        foreach (var service in running)
            await service.DisposeAsync();
        return 0;
    }
}
