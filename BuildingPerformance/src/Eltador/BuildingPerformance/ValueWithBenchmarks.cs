/*
 * Holds a value together with benchmark decile values for comparison.
 */
using System.Collections.Immutable;

namespace Eltador.BuildingPerformance;

public readonly record struct ValueWithBenchmarks(
    double Value,
    ImmutableArray<double> BenchmarkDeciles);
