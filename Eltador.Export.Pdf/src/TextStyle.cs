/*
 * Describes text appearance, defaulting to size 10, black, regular Inter.
 */
namespace Eltador.Export.Pdf;

public readonly record struct TextStyle
{
    /// <summary>
    /// default(TextStyle) skips these initializers, giving a size of 0 and a null family and color.
    /// </summary>
    public TextStyle() { }

    public float FontSize { get; init; } = 10f;

    public string FontFamily { get; init; } = "Inter";

    public bool IsBold { get; init; }
    public bool IsItalic { get; init; }

    public string Color { get; init; } = "#000000";
}
