/*
 * Fetches the server's application state once and writes it to the log as indented JSON between
 * begin and end marker lines; StartAsync is the entry point and LogApplicationStateAsync does the
 * work.
 */
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Autofac;
using Eltador;

namespace Chaos.Cosmos.Client;

internal partial class CosmosStartup : IStartable
{
    private readonly ICosmosClient _cosmosClient;
    private readonly ILogger _logger;
        
    public CosmosStartup(ICosmosClient cosmosClient, ILogger logger)
    {
        _cosmosClient = cosmosClient;
        _logger = logger;
    }

    private async Task StartAsync()
    {
        await LogApplicationStateAsync();
    }

    private async Task LogApplicationStateAsync()
    {
        // If this call fails, the exception propagates and nothing is logged.
        var applicationState = await _cosmosClient.GetApplicationStateAsync();
        
        // Enum values are written as their names rather than numbers, and indentation puts each
        // property on its own line in the log.
        var jsonSerializerOptions = new JsonSerializerOptions
        {
            WriteIndented = true,
            Converters = { new JsonStringEnumConverter() }
        };
        
        var serializedApplicationState = JsonSerializer.Serialize(applicationState, jsonSerializerOptions);
        
        var stringBuilder = new StringBuilder();
        stringBuilder.AppendLine("Chaos Cosmos Application State:");
        stringBuilder.AppendLine("- Begin Diagnostic Log -");
        stringBuilder.AppendLine(serializedApplicationState);
        stringBuilder.AppendLine("- End Diagnostic Log -");
        
        _logger.LogInformation(stringBuilder.ToString());
    }
}
