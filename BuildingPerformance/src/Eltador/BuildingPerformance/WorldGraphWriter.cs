/*
 * Writes a snapshot of the current flat world to a file, logging the start and the end. Given no
 * world handle, it only logs a warning and writes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Eltador.BuildingPerformance.RoomDetection.Serialization;
using static Eltador.Cad.FlatWorld.FlatWorldConverterToExportedWorld;

namespace Eltador.BuildingPerformance;

public class WorldGraphWriter : IWorldGraphWriter
{
	private readonly ILogger _logger;

	public WorldGraphWriter(ILogger logger)
	{
		_logger = logger;
	}

	/// <inheritdoc />
	public async Task SaveWorldAsync(Cad.FlatWorld.IFlatWorldHandle? flatWorld, string filePath)
	{
		if (flatWorld is null)
		{
			_logger.LogWarning("No world data to serialize, a full export is required first");
			return;
		}

		_logger.LogInformation($"Writing current world to '{filePath}'...");

		// The world snapshot is taken asynchronously, converted to the exported form by
		// CreateWorld, and then serialized to filePath.
		await ExportedWorldExporter.SerializeAsync(CreateWorld(await flatWorld.GetWorldSnapshotAsync().ConfigureAwait(false)), filePath)
			.ConfigureAwait(false);

		_logger.LogDebug("World has been written successfully");
	}
}
