using LocalServices.Cosmos;
using Xunit;

namespace Chaos.Cosmos.Client.Tests;

/// <summary>
/// Every test of this project uses the service's fixed port, so they share one collection and never run at once.
/// </summary>
[CollectionDefinition("Cosmos service")]
public class CosmosServiceCollection
{
}

/// <summary>
/// Starts the content service stand-in on 127.0.0.1:30306 with a small catalogue and a package folder.
/// </summary>
public sealed class CosmosServiceFixture : IAsyncLifetime
{
    public string FileRoot { get; } = Path.Combine(Path.GetTempPath(), $"eltador-cosmos-{Guid.NewGuid():N}");

    public byte[] ModelBytes { get; } = [1, 2, 3, 250];

    public CosmosService Service { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        Directory.CreateDirectory(Path.Combine(FileRoot, "chair"));
        await File.WriteAllBytesAsync(Path.Combine(FileRoot, "chair", "model.bin"), ModelBytes);

        var catalogue = new CosmosCatalogue(FileRoot) { PageSize = 2 };
        catalogue.AddPackage("chair", 1, "Chair");
        catalogue.AddPackage("chair", 2, "Chair");
        catalogue.AddPackage("lamp", 1, "Lamp");
        catalogue.AddPackage("table", 1, "Table");
        catalogue.AddPackage("sofa", 1, "Sofa");
        catalogue.Attributes["chair"] = """["wood", "indoor"]""";
        catalogue.Outlines["chair"] = "M 0 0 L 1 0 L 1 1 Z";
        catalogue.Representations.Add(new() { PackageId = "chair", Id = "r1", Name = "High" });
        catalogue.Representations.Add(new() { PackageId = "chair", Id = "r2", Name = "Low" });
        Service = await CosmosService.StartAsync(catalogue);
    }

    public async Task DisposeAsync()
    {
        await Service.DisposeAsync();
        Directory.Delete(FileRoot, true);
    }
}
