namespace Eltador.SystemInformation;

/// <summary>
/// The machine's hardware: its processors and video controllers.
/// </summary>
public interface ISystemInformationProvider
{
    IReadOnlyList<Processor> GetProcessors();

    IReadOnlyList<VideoController> GetVideoControllers();
}

public sealed record Processor(string Name);

public sealed record VideoController(string Description);
