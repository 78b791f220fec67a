/*
 * Identifies one result variable by group, path and an optional scope. The Space and System
 * factories set the scope to a space GUID or a system id, and Global leaves it null. Equality, ==,
 * != and hashing all use the group, path and scope, with ordinal string comparison, so equal
 * identifiers collide as dictionary keys. ToString renders each group differently.
 */
namespace Eltador.BuildingPerformance.Cli.Results;

public readonly struct ResultVariable : IEquatable<ResultVariable>
{
    /// <summary>
    /// No argument is validated here, so a Space or System variable can be built with a null scope
    /// through this constructor.
    /// </summary>
    public ResultVariable(ResultVariableGroup group, string path, string? scope = null)
    {
        Group = group;
        Path = path;
        Scope = scope;
    }

    public ResultVariableGroup Group { get; }

    public string Path { get; }

    public string? Scope { get; }

    public static ResultVariable Global(string path) => new(ResultVariableGroup.Global, path);

    public static ResultVariable Space(string path, string spaceGuid) =>
        new(ResultVariableGroup.Space, path, spaceGuid);

    public static ResultVariable System(string path, string systemId) =>
        new(ResultVariableGroup.System, path, systemId);

    /// <summary>
    /// Any group value outside the three named members throws ArgumentOutOfRangeException instead
    /// of formatting.
    /// </summary>
    public override string ToString() => this.Group switch
    {
        ResultVariableGroup.Global => $"GlobalVariable {{ {nameof(this.Path)} = {this.Path} }}",
        ResultVariableGroup.Space => $"SpaceVariable {{ {nameof(this.Path)} = {this.Path}, {nameof(this.Scope)} = {this.Scope} }}",
        ResultVariableGroup.System => $"SystemVariable {{ {nameof(this.Path)} = {this.Path}, {nameof(this.Scope)} = {this.Scope} }}",
        _ => throw new ArgumentOutOfRangeException()
    };

    public bool Equals(ResultVariable other) =>
        this.Group == other.Group && this.Path == other.Path && this.Scope == other.Scope;

    public override bool Equals(object? obj) => obj is ResultVariable other && this.Equals(other);

    /// <summary>
    /// Hashes the same three fields that Equals compares, which keeps equal values in the same hash
    /// bucket.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine((int)this.Group, this.Path, this.Scope);

    public static bool operator ==(ResultVariable left, ResultVariable right) => left.Equals(right);

    public static bool operator !=(ResultVariable left, ResultVariable right) => !left.Equals(right);
}
