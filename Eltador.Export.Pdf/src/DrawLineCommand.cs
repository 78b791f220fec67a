using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Represents a drawing command that renders a line on the canvas.
/// </summary>
/// <param name="x1">The x-coordinate of the line's starting point.</param>
/// <param name="y1">The y-coordinate of the line's starting point.</param>
/// <param name="x2">The x-coordinate of the line's ending point.</param>
/// <param name="y2">The y-coordinate of the line's ending point.</param>
/// <param name="style">The style settings for rendering the line.</param>
internal sealed class DrawLineCommand(float x1, float y1, float x2, float y2, LineStyle style) : IDrawCommand
{
    /// <summary>
    /// Executes the line drawing command on the specified canvas.
    /// </summary>
    /// <param name="canvas">The SkiaSharp canvas to render onto.</param>
    public void Execute(SKCanvas canvas)
    {
        using SKPaint paint = new SKPaint
        {
            Color = SKColor.Parse(style.Color),
            StrokeWidth = style.Width,
            Style = SKPaintStyle.Stroke,
            IsAntialias = true
        };

        // Coordinates arrive already offset by the page margins. SKColor.Parse expects a hex color
        // string such as "#000000".
        canvas.DrawLine(x1, y1, x2, y2, paint);
    }
}
