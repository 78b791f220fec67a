/*
 * Machine and runtime details stored in each performance report.
 */
namespace Eltador.BuildingPerformance;

public record EnvironmentInfo(
    string OsVersion,
    string Cpu,
    long Ram,
    string SystemRuntimeAssemblyVersion,
    string TargetFramework,
    string RuntimeVersion,
    string ActualFramework);
