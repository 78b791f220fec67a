namespace Eltador.Export.Pdf;

/// <summary>
/// Represents the visual style attributes for a line, including its width and color.
/// </summary>
public readonly record struct LineStyle
{
    /// <summary>
    /// The width, in points, of the line.
    /// </summary>
    public float Width { get; init; } = 1f;

    /// <summary>
    /// The color of the line, specified as a hex string.
    /// </summary>
    public string Color { get; init; } = "#000000";

    /// <summary>
    /// The explicit constructor makes `new LineStyle()` apply the default width 1 and black color.
    /// </summary>
    public LineStyle()
    {
    }
}
