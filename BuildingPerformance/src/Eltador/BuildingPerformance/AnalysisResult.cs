using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

/// <summary>
///     Building performance analysis result.
/// </summary>
/// <param name="World">
///     World which was analyzed.
/// </param>
/// <param name="Rooms">
///     List of all rooms across all buildings in the world.
/// </param>
/// <param name="Buildings">
///     List of all buildings in the detected world.
/// </param>
public readonly record struct AnalysisResult(AnalyzedWorld World, ImmutableArray<AnalyzedRoom> Rooms,
    ImmutableArray<AnalyzedBuilding> Buildings);
