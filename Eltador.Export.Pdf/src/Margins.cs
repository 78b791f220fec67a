namespace Eltador.Export.Pdf;


/// <summary>
/// Represents the margins of a page, specifying the space at the left, top, right, and bottom edges.
/// </summary>
/// <param name="Left">The margin at the left edge of the page.</param>
/// <param name="Top">The margin at the top edge of the page.</param>
/// <param name="Right">The margin at the right edge of the page.</param>
/// <param name="Bottom">The margin at the bottom edge of the page.</param>
public readonly record struct Margins(float Left, float Top, float Right, float Bottom);
