/*
 * Bundles a description, optimisation flag, environment and snapshot into one immutable record.
 */
namespace Eltador.BuildingPerformance;

internal record PerformanceReport(
   string      Description,
   bool        OptimizationsEnabled,
   EnvironmentInfo  Environment,
   PerformanceSnapshot Snapshot
);
