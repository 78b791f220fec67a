/*
 * Wraps one room detection run in a global performance session with logging and reporting on. It
 * then checks that disposing the session clears PerfSession.Global and writes a JSON report. The
 * report must hold the description, a positive RAM figure and one DetectRooms node whose child
 * steps come in a fixed order.
 */
using System.Text.Json;
using Xunit;

namespace Eltador.BuildingPerformance.RoomDetection.Tests;

public class PerfSessionTests
{
    [Fact]
    public void GlobalSessionWritesTheDetectionStepsIntoItsReport()
    {
        // A new GUID per run keeps the report name unique in the shared temp folder.
        var file = Path.Combine(Path.GetTempPath(), $"eltador-perf-{Guid.NewGuid():N}.json");
        try
        {
            using (PerfSession.StartGlobal("room detection", loggingEnabled: true, reportingEnabled: true, reportFile: file))
            {
                WorldAnalyzer.DetectRooms(TestWorlds.OneRoom(), false);
            }

            Assert.Null(PerfSession.Global);
            using var report = JsonDocument.Parse(File.ReadAllText(file));
            Assert.Equal("room detection", report.RootElement.GetProperty("Description").GetString());
            Assert.True(report.RootElement.GetProperty("Environment").GetProperty("Ram").GetInt64() > 0);
            var detect = Assert.Single(report.RootElement.GetProperty("Snapshot").GetProperty("Children").EnumerateArray());
            Assert.Equal("DetectRooms", detect.GetProperty("Name").GetString());
            var steps = detect.GetProperty("Children").EnumerateArray().Select(c => c.GetProperty("Name").GetString()!).ToArray();
            // Compute is expected twice, so the list fixes both the step names and their order; an
            // extra, missing or reordered step fails.
            Assert.Equal(["Voxelize", "EnsureConnectivity", "UnionFind", "Compute", "MarkOpenings", "Compute"], steps);
        }
        finally
        {
            File.Delete(file);
        }
    }
}
