namespace Eltador.Cad;

/// <summary>
/// The CAD host the program runs in.
/// </summary>
public interface ICadEnvironment
{
    HostCad HostCad { get; }

    CadVersionInformation CadVersionInformation { get; }
}

public enum HostCad
{
    Unknown,
    /// <summary>The program runs on its own, with no CAD host around it.</summary>
    Standalone
}

public sealed record CadVersionInformation(Version Version)
{
    /// <summary>The version as shown to people, e.g. "2.1.0.0".</summary>
    public string ToInformationalString() => Version.ToString();
}
