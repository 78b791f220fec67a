using System.Diagnostics;
using Eltador.App;
using Eltador.BuildingPerformance.Cli;
using Xunit;

namespace BuildingPerformance.Tests;

public class AnalyzeCommandTests
{
    [Fact]
    public async Task The_analyze_command_line_ends_at_the_licence_check_and_the_parent_sees_the_failure()
    {
        using var container = Program.BuildContainer();
        var project = Directory.CreateTempSubdirectory("bp-project").FullName;
        try
        {
            var start = new ProcessStartInfo(MtePaths.CliFileName, ["analyze", "--model", "1", "--project", project])
            {
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(start)!)
            {
                var output = await process.StandardOutput.ReadToEndAsync();
                await process.WaitForExitAsync();
                Assert.Equal(255, process.ExitCode);
                Assert.Contains("set_client_bundle", output);
            }

            var result = await MteCli.ExecuteAsync($"analyze --model=1 --project=\"{project}\"");
            Assert.False(result.Result);
            Assert.Contains("set_client_bundle", result.Message);
            Assert.False(File.Exists(MtePaths.GetResultPath(project)));
        }
        finally
        {
            Directory.Delete(project, true);
        }
    }
}
