namespace Eltador;

/// <summary>
/// The machine and the user the program runs for.
/// </summary>
public interface ISystemInfoProvider
{
    string MachineName { get; }

    string UserName { get; }
}

public sealed class SystemInfoProvider : ISystemInfoProvider
{
    public string MachineName => Environment.MachineName;

    public string UserName => Environment.UserName;
}
