using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Represents a command to draw a rectangle with optional fill and stroke styles on a canvas.
/// </summary>
/// <param name="x">The x-coordinate of the rectangle's top-left corner.</param>
/// <param name="y">The y-coordinate of the rectangle's top-left corner.</param>
/// <param name="width">The width of the rectangle.</param>
/// <param name="height">The height of the rectangle.</param>
/// <param name="style">The style settings for the rectangle, including fill and stroke.</param>
/// <param name="borderRadius">The radius for rounded corners. If 0, corners are sharp.</param>
internal sealed class DrawRectangleCommand(float x, float y, float width, float height, ShapeStyle style, float borderRadius) : IDrawCommand
{
    /// <summary>
    /// Executes the rectangle drawing command on the specified canvas.
    /// Applies fill and stroke styles as defined in the <see cref="ShapeStyle"/>.
    /// </summary>
    /// <param name="canvas">The canvas on which to draw the rectangle.</param>
    public void Execute(SKCanvas canvas)
    {
        // Skia rectangles take left, top, right and bottom, so the size is turned into edges here.
        SKRect rect = new(x, y, x + width, y + height);

        // fill
        if (!string.IsNullOrEmpty(style.FillColor))
        {
            using SKPaint fillPaint = new()
            {
                Color = SKColor.Parse(style.FillColor),
                Style = SKPaintStyle.Fill,
                IsAntialias = true
            };

            // A radius of exactly 0 uses a plain rectangle. Any other value, including a negative
            // one, goes to DrawRoundRect.
            if (borderRadius == 0)
            {
                canvas.DrawRect(rect, fillPaint);
            }
            else
            {
                canvas.DrawRoundRect(rect, borderRadius, borderRadius, fillPaint);
            }
        }

        //stroke
        if (!string.IsNullOrEmpty(style.StrokeColor))
        {
            using SKPaint strokePaint = new()
            {
                Color = SKColor.Parse(style.StrokeColor),
                StrokeWidth = style.StrokeWidth,
                Style = SKPaintStyle.Stroke,
                IsAntialias = true
            };

            // The stroke is drawn after the fill so the outline stays on top. A null or empty
            // StrokeColor skips the stroke.
            if (borderRadius == 0)
            {
                canvas.DrawRect(rect, strokePaint);
            }
            else
            {
                canvas.DrawRoundRect(rect, borderRadius, borderRadius, strokePaint);
            }
        }
    }
}
