/*
 * Pairs a total area with its external part; + and - act on both fields at once.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public readonly record struct SurfaceArea(double Total, double External)
{
	public static SurfaceArea Empty { get; } = default;
	/// <summary>
	/// Not clamped: Total 3, External 5 gives -2.
	/// </summary>
	public double Internal => Total - External;

	public static SurfaceArea operator +(SurfaceArea a, SurfaceArea b) => new(a.Total + b.Total, a.External + b.External);
	/// <summary>
	/// Subtraction takes the difference of both fields.
	/// </summary>
	public static SurfaceArea operator -(SurfaceArea a, SurfaceArea b) => new(a.Total - b.Total, a.External - b.External);
}
