using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Command for drawing text on a PDF canvas, supporting custom fonts and styles.
/// </summary>
internal sealed class DrawTextCommand : IDrawCommand
{
    private readonly string _text;
    private readonly float _x;
    private readonly float _y;
    private readonly TextStyle _style;
    private readonly float? _width;
    private readonly TextAlignment? _alignment;
    private readonly CustomFontManager _fontManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="DrawTextCommand"/> class.
    /// </summary>
    /// <param name="text">The text to render.</param>
    /// <param name="x">The x coordinate.</param>
    /// <param name="y">The y coordinate.</param>
    /// <param name="style">The text style.</param>
    /// <param name="fontManager">The font manager for custom fonts.</param>
    /// <param name="width">Optional maximum width of the text.</param>
    /// <param name="alignment"> Optional text alignment.</param>
    private DrawTextCommand(string text, float x, float y, TextStyle style, CustomFontManager fontManager, float? width, TextAlignment? alignment)
    {
        _text = text;
        _x = x;
        _y = y;
        _style = style;
        _fontManager = fontManager;

        // The public Left constructor passes null width. Any alignment other than Left, including
        // null, requires a width.
        if (alignment != TextAlignment.Left && !width.HasValue)
        {
            throw new ArgumentException("width must be provided when using Center or Right TextAlignment.");
        }
        _width = width;
        _alignment = alignment;
    }

    public DrawTextCommand(string text, float x, float y, TextStyle style, CustomFontManager fontManager) : this(text, x, y, style, fontManager, null, TextAlignment.Left) { }

    public DrawTextCommand(string text, float x, float y, TextStyle style, CustomFontManager fontManager, float width, TextAlignment alignment) : this(text, x, y, style, fontManager, (float?)width, (TextAlignment?)alignment) { }

    /// <summary>
    /// Executes the draw command, rendering the text onto the given SKCanvas.
    /// </summary>
    /// <param name="canvas">The canvas to draw onto.</param>
    public void Execute(SKCanvas canvas)
    {
        using SKPaint paint = TextPaintFactory.CreateTextPaint(_style, _fontManager);

        float textWidth = paint.MeasureText(_text);
        // Center places the text in the middle of the width. Example: x 10, width 100 and text
        // width 40 give drawX 40. Right places the text end at x plus width.
        float drawX = _alignment switch
        {
            TextAlignment.Left => _x,
            TextAlignment.Center => _x + (_width!.Value - textWidth) / 2,
            TextAlignment.Right => _x + (_width!.Value - textWidth),
            _ => throw new InvalidOperationException("Unsupported text alignment.")
        };
        // FontMetrics.Top is negative (above the baseline), so subtracting it turns the top-left y
        // into a baseline position.
        float drawY = _y - paint.FontMetrics.Top;

        canvas.DrawText(_text, drawX, drawY, paint);
    }
}
