/*
 * Holds fill and stroke settings for shapes; the fill color is unset unless given.
 */
namespace Eltador.Export.Pdf;

public readonly record struct ShapeStyle
{
    /// <summary>
    /// The initializers run only through this constructor, so default(ShapeStyle) has a null stroke
    /// color and a zero stroke width.
    /// </summary>
    public ShapeStyle() { }

    public string? FillColor { get; init; }
    public string StrokeColor { get; init; } = "#000000";
    public float StrokeWidth { get; init; } = 1f;
}
