/*
 * Declares one page's drawing surface, where size and margins set the content area. Text can be
 * measured or drawn, optionally wrapped within a width. Images, lines and rectangles are placed by
 * coordinates.
 */
using System.Drawing;

namespace Eltador.Export.Pdf;

public interface IPdfPage
{
    PageSize Size { get; set; }
    Margins Margins { get; set; }

    float ContentWidth { get; }
    float ContentHeight { get; }
    bool ShowPageNumber { get; set; }

    /// <summary>
    /// Wrap and alignment default to false and Left rather than null, so callers can still pass
    /// null explicitly.
    /// </summary>
    SizeF MeasureText(string text, TextStyle? style = null, float? width = null, bool? wrap = false,
                      TextAlignment? alignment = TextAlignment.Left,
                      float? lineSpacing = null);

    SizeF DrawText(
        string text,
        float x,
        float y,
        TextStyle? style = null,
        float? width = null,
        bool? wrap = false,
        TextAlignment? alignment = TextAlignment.Left,
        float? lineSpacing = null,
        bool? measureOnly = false
    );

    void DrawImage(
        byte[] imageData,
        float x,
        float y,
        float? width = null,
        float? height = null
    );

    void DrawLine(
        float x1, float y1,
        float x2, float y2,
        LineStyle? style = null);

    void DrawRectangle(
        float x, float y,
        float width, float height,
        ShapeStyle? style = null,
        float borderRadius = 0f);
}

/// <summary>
/// Horizontal text alignment used by MeasureText and DrawText, where Left is the default.
/// </summary>
public enum TextAlignment
{
    Left,
    Center,
    Right
}
