namespace Eltador.Export.Pdf;

/// <summary>
/// Represents the dimensions of a PDF page, including width and height.
/// </summary>
public class PageSize(float width, float height)
{
    /// <summary>
    /// Gets or sets the width of the page, in points.
    /// </summary>
    public float Width { get; set; } = width;

    /// <summary>
    /// Gets or sets the height of the page, in points.
    /// </summary>
    public float Height { get; set; } = height;

    /// <summary>
    /// Gets a <see cref="PageSize"/> representing the US Letter size (612 x 792 points).
    /// </summary>
    public static PageSize Letter => new(612f, 792f);

    /// <summary>
    /// Gets a <see cref="PageSize"/> representing the A4 size (595 x 842 points).
    /// </summary>
    public static PageSize A4 => new(595f, 842f);
}
