/*
 * Building performance standards and the U-values assumed for glazing, external walls and roofs.
 */
namespace Eltador.BuildingPerformance.Cli.Results;

public readonly struct AssumptionModelData
{
	public required string[] BuildingPerformanceStandards { get; init; }
	public required double GlazingUValue { get; init; }
	public required double ExternalWallsUValue { get; init; }
	public required double RoofingUValue { get; init; }
}
