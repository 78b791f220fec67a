using System.Drawing;
using SkiaSharp;

namespace Eltador.Export.Pdf;

/// <summary>
/// Represents a single page in a PDF document, providing methods to draw text, images, lines, and rectangles,
/// as well as to measure the size of text content on the page.
/// </summary>
public class PdfPage : IPdfPage
{
    /// <summary>
    /// Ellipsis character used to indicate truncated text.
    /// </summary>
    private const string Ellipsis = "…";

    /// <summary>
    /// Provides access to the loaded fonts for the document.  
    /// </summary>
    private readonly CustomFontManager _fontManager;

    /// <summary>
    /// Valid only during RenderToDocument, which sets it before drawing the page number.
    /// </summary>
    private int _pageNumber;

    /// <summary>
    /// Gets the dimensions of the page.
    /// </summary>
    public PageSize Size { get; set; }

    /// <summary>
    /// Gets the margins for the page.
    /// </summary>
    public Margins Margins { get; set; }

    /// <summary>
    /// Gets the available width for content within the margins.
    /// </summary>
    public float ContentWidth => Size.Width - (Margins.Left + Margins.Right);

    /// <summary>
    /// Gets the available height for content within the margins.
    /// </summary>
    public float ContentHeight => Size.Height - (Margins.Top + Margins.Bottom);

    /// <summary>
    /// Gets or sets a value indicating whether the page number should be displayed on this PDF page.
    /// </summary>
    public bool ShowPageNumber { get; set; } = true;

    private readonly List<IDrawCommand> _drawCommands = [];

    internal PdfPage(PageSize size,Margins margins, CustomFontManager fontManager)
    {
        Size = size;
        Margins = margins;
        _fontManager = fontManager;
    }

    /// <summary>
    /// Measures the size of the specified text using the provided style and optional width constraint.
    /// </summary>
    /// <param name="text">The text to measure.</param>
    /// <param name="style">The text style used for measurement. If null, a default style is used.</param>
    /// <param name="width">The maximum width to use for measurement, in points. If null, measures without wrapping.</param>
    /// <param name="wrap">If true, text is wrapped to fit the specified width. Requires <paramref name="width" /> to be set.</param>
    /// <param name="alignment">Specifies the text alignment within the specified width (default: Left). Center or Right require width.</param>
    /// <param name="lineSpacing">Optional custom line spacing for multi-line text.</param>
    /// <returns>The size of the measured text, or <see cref="SizeF.Empty" /> if the text is null or empty.</returns>
    public SizeF MeasureText(string text, TextStyle? style = null, float? width = null, bool? wrap = false, TextAlignment? alignment = TextAlignment.Left, float? lineSpacing = null)
    {
        // The coordinates are NaN because measureOnly means nothing is drawn, so the coordinates
        // are never used.
        return DrawText(text, float.NaN, float.NaN, style, width, wrap, alignment, lineSpacing, true);
    }

    /// <summary>
    /// Draws the specified text at the given position using the provided style and measurement options.
    /// </summary>
    /// <param name="text">The text to draw.</param>
    /// <param name="x">The x-coordinate of the text position.</param>
    /// <param name="y">The y-coordinate of the text position.</param>
    /// <param name="style">The text style to use for drawing. If null, a default style is used.</param>
    /// <param name="width">The maximum width of the text in points. If null, the width is not constrained.</param>
    /// <param name="wrap">If true, wraps text to fit within the specified width. Requires <paramref name="width" /> to be set.</param>
    /// <param name="alignment">Specifies the text alignment within the specified width (default: Left). Center or Right require width.</param>
    /// <param name="lineSpacing">The spacing between lines in points. If null, uses the font's default spacing.</param>
    /// <param name="measureOnly">If true, only computes the size of the text without drawing it. Default is false.</param>
    /// <returns>The size of the drawn (or measured) text.</returns>
    /// <exception cref="ArgumentNullException">Thrown if <paramref name="text"/> is null.</exception>
    public SizeF DrawText(string text, float x, float y, TextStyle? style = null, float? width = null, bool? wrap = false, TextAlignment? alignment = TextAlignment.Left, float? lineSpacing = null, bool? measureOnly = false)
    {
        ArgumentNullException.ThrowIfNull(text);
        style ??=new TextStyle();
        wrap ??=false;
        alignment ??= TextAlignment.Left;

        // A nullable wrap or alignment set to null falls back to false or Left before these
        // checks.
        if(wrap==true &&!width.HasValue)
        {
            throw new ArgumentException($"{nameof(width)} must be provided when {nameof(wrap)} is true.");
        }
        if(alignment != TextAlignment.Left && !width.HasValue)
        {
            throw new ArgumentException($"{nameof(width)} must be provided when {nameof(alignment)} is Center or Right.");
        }

        // Without a width there is no wrapping or trimming. Embedded newlines stay in the single
        // drawn string.
        if(!width.HasValue)
        {

            if(measureOnly==false)
            {
                // Coordinates are relative to the content area, so margins are added here and in
                // every draw method.
                _drawCommands.Add(new DrawTextCommand(text, x+Margins.Left, y+Margins.Top, style.Value, _fontManager));
            }
            SizeF size = MeasureText(text, _fontManager, style);
            // lineSpacing, when given, replaces the font's own line height in the returned height.
            return new SizeF(size.Width, lineSpacing ?? size.Height);
        }
        // Wrapping also runs when wrap is false, so its first line can serve as the line to trim.
        List<string> lines = WrapText(text, width.Value, _fontManager, style);

        // A text of "" splits into one empty paragraph and yields one empty line. This path is
        // reached only if WrapText returns nothing.
        if (lines.Count == 0)
        {
            return SizeF.Empty;
        }

        if (wrap==false)
        {
            // Text that needs more than one line is cut to its first line. That line's last
            // character is then replaced by the ellipsis. Example: "Hello world" wrapping to
            // "Hello" and "world" is drawn as "Hell…".
            string line = lines.Count == 1 ? lines[0] : TrimTextWithEllipsis(lines[0]);
            if (measureOnly == false)
            {
                _drawCommands.Add(new DrawTextCommand(line, x+Margins.Left, y+Margins.Top, style.Value, _fontManager, width.Value, alignment.Value));
            }
            SizeF size = MeasureText(line, _fontManager, style);

            return new SizeF(size.Width, lineSpacing ?? size.Height);
        }

        SizeF totalSize = new SizeF();

        foreach (string line in lines)
        {
            if (measureOnly == false)
            {
                // Each wrapped line gets its own command at the running y.
                _drawCommands.Add(new DrawTextCommand(line, x+Margins.Left, y+Margins.Top, style.Value, _fontManager, width.Value, alignment.Value));
            }
            SizeF size = MeasureText(line, _fontManager, style);

            totalSize.Width = Math.Max(totalSize.Width, size.Width);
            // The total height is the sum of the line heights. The total width is the widest line.
            totalSize.Height += lineSpacing ?? size.Height;
            // y is advanced per line, so lines are stacked using lineSpacing or the font spacing.
            y += lineSpacing ?? size.Height;
        }
        return totalSize;
    }

    /// <summary>
    /// Draws an image on the current page at the specified coordinates with optional width and height.
    /// </summary>
    /// <param name="imageData">The byte array containing the image data.</param>
    /// <param name="x">The X coordinate for the top-left corner of the image.</param>
    /// <param name="y">The Y coordinate for the top-left corner of the image.</param>
    /// <param name="width">The width to render the image. If null, uses the image's natural width.</param>
    /// <param name="height">The height to render the image. If null, uses the image's natural height.</param>
    public void DrawImage(byte[] imageData, float x, float y, float? width = null, float? height = null)
    {
        _drawCommands.Add(new DrawImageCommand(imageData, x+Margins.Left, y+Margins.Top, width, height));
    }

    /// <summary>
    /// Draws a line on the current page between two points, using the specified line style.
    /// </summary>
    /// <param name="x1">The x-coordinate of the line's starting point.</param>
    /// <param name="y1">The y-coordinate of the line's starting point.</param>
    /// <param name="x2">The x-coordinate of the line's ending point.</param>
    /// <param name="y2">The y-coordinate of the line's ending point.</param>
    /// <param name="style">The style to apply when drawing the line. If null, a default style is used.</param>
    public void DrawLine(float x1, float y1, float x2, float y2, LineStyle? style = null)
    {
        style ??=new LineStyle();
        _drawCommands.Add(new DrawLineCommand(x1+Margins.Left, y1+Margins.Top, x2+Margins.Left, y2+Margins.Top, style.Value));
    }

    /// <summary>
    /// Draws a rectangle on the page at the specified position and size, with optional styling.
    /// </summary>
    /// <param name="x">The x-coordinate of the rectangle's top-left corner.</param>
    /// <param name="y">The y-coordinate of the rectangle's top-left corner.</param>
    /// <param name="width">The width of the rectangle.</param>
    /// <param name="height">The height of the rectangle.</param>
    /// <param name="style">The style to apply to the rectangle. If null, a default style is used.</param>
    /// <param name="borderRadius">The radius of the rounded corners. Set to 0 for sharp corners.</param>
    public void DrawRectangle(float x, float y, float width, float height, ShapeStyle? style = null, float borderRadius = 0f)
    {
        style ??= new ShapeStyle();
        // Only the position is offset by the margins. The width and height stay as given.
        _drawCommands.Add(new DrawRectangleCommand(x+Margins.Left, y+Margins.Top,width,height,style.Value,borderRadius));
    }

    /// <summary>
    /// Renders the page to the specified PDF document.
    /// </summary>
    /// <param name="document">The target PDF document.</param>
    /// <param name="pageNumber">The page number.</param>
    internal void RenderToDocument(SKDocument document, int pageNumber)
    {
        // The number is stored before drawing so DrawPageNumber shows the current position in the
        // document.
        _pageNumber = pageNumber;
        using SKCanvas canvas = document.BeginPage(Size.Width, Size.Height);
        foreach (IDrawCommand command in _drawCommands)
        {
            command.Execute(canvas);
        }

        // The page number is drawn after all commands so it sits on top of the content.
        if(ShowPageNumber)
        {
            DrawPageNumber(canvas);
        }
        document.EndPage();
    }

    #region static methods

    /// <summary>
    /// Measures the size of the specified text using the given style and returns the width and height required to render it.
    /// </summary>
    /// <param name="text">The text to measure. Cannot be null.</param>
    /// <param name="fontManager">Manages font loading and caching for custom fonts.</param>
    /// <param name="style">The text style to use for measurement. If null, a default style is used.</param>
    /// <returns>A <see cref="SizeF"/> representing the width and height of the text.</returns>
    private static SizeF MeasureText(string text, CustomFontManager fontManager, TextStyle? style = null)
    {
        ArgumentNullException.ThrowIfNull(text);
        style ??= new TextStyle();

        using SKPaint paint = TextPaintFactory.CreateTextPaint(style.Value, fontManager);
        SKRect bounds = new();
        float width = paint.MeasureText(text, ref bounds);

        // The height is the font's line spacing, not the glyph bounds, so every line of one style
        // measures the same height.
        return new SizeF(width, paint.FontSpacing);
    }

    /// <summary>
    /// Returns the maximum number of characters from the beginning of the specified text that fit within the given width.
    /// </summary>
    /// <param name="text">The text to evaluate.</param>
    /// <param name="paint">The <see cref="SKPaint"/> used for measurement.</param>
    /// <param name="maxWidth">The maximum allowed width.</param>
    /// <returns>The number of characters that fit within <paramref name="maxWidth"/>.</returns>
    private static int GetMaxCharactersFittingWidth(string text, SKPaint paint, float maxWidth)
    {
        // Binary search for the longest prefix that fits within maxWidth. The result can be 0 if
        // even one character is too wide.
        int low = 0;
        int high = text.Length;
        while (low < high)
        {
            // Rounding mid up keeps the loop moving when low = high - 1. Without it, low = mid
            // would loop forever.
            int mid = (low + high + 1) / 2;
            float width = paint.MeasureText(text.AsSpan(0, mid));
            if (width <= maxWidth)
            {
                low = mid;
            }
            else
            {
                high = mid - 1;
            }
        }
        return low;
    }

    /// <summary>
    /// Trims the end of the provided text and appends an ellipsis ("…") to indicate truncation.
    /// </summary>
    /// <param name="text">The original text to be trimmed.</param>
    /// <returns>
    /// The trimmed text with an ellipsis appended at the end, or the original text if ellipsis is longer.
    /// </returns>
    private static string TrimTextWithEllipsis(string text)
    {
        // This replaces the last character and does not measure width, so the trimmed line may
        // still exceed the width.
        if (text.Length >= Ellipsis.Length)
        {
            return String.Concat(text.AsSpan(0, text.Length - Ellipsis.Length), Ellipsis);
        }
        return text;
    }

    /// <summary>
    /// Splits the specified text into multiple lines so that each line fits within the given maximum width, using the provided font and style.
    /// </summary>
    /// <param name="text">The text to wrap. Cannot be null.</param>
    /// <param name="maxWidth">The maximum width, in points, that each line can occupy.</param>
    /// <param name="fontManager">Manages font loading and caching for custom fonts.</param>
    /// <param name="style">The text style to use for measuring line width. If null, a default style is used.</param>
    /// <returns>A list of strings, each representing a wrapped line of text fitting within the specified width.</returns>
    private static List<string> WrapText(string text, float maxWidth, CustomFontManager fontManager, TextStyle? style = null)
    {
        ArgumentNullException.ThrowIfNull(text);
        style ??= new TextStyle();
        using SKPaint paint = TextPaintFactory.CreateTextPaint(style.Value, fontManager);

        List<string> lines = [];

        // All line endings are normalized to \n so that CRLF and a lone CR each break exactly
        // once.
        text= text.Replace("\r\n", "\n").Replace("\r", "\n");
        string[] paragraphs = text.Split('\n');

        foreach(string paragraph in paragraphs)
        {
            // Empty paragraphs and paragraphs of spaces only are kept as blank lines, so vertical
            // gaps are preserved.
            if(String.IsNullOrEmpty(paragraph))
            {
                lines.Add(String.Empty);
                continue;
            }

            // Runs of spaces collapse into single spaces, and leading and trailing spaces are
            // dropped.
            string[] words = paragraph.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string currentLine = "";

            if (words.Length == 0)
            {
                lines.Add(String.Empty);
                continue;
            }


            foreach (string word in words)
            {
                // A word wider than the line ends the current line and is split across as many
                // lines as needed.
                if (paint.MeasureText(word) > maxWidth)
                {
                    if (!String.IsNullOrEmpty(currentLine))
                    {
                        lines.Add(currentLine);
                        currentLine = "";
                    }
                    string remainingWord = word;
                    while (!String.IsNullOrEmpty(remainingWord))
                    {
                        int fit = GetMaxCharactersFittingWidth(remainingWord, paint, maxWidth);
                        // At least one character is forced onto each line, so a glyph wider than
                        // maxWidth cannot cause an endless loop.
                        if (fit == 0)
                        {
                            fit = 1;
                        }
                        string partialWord = remainingWord.Substring(0, fit);
                        lines.Add(partialWord);
                        remainingWord = remainingWord.Substring(fit, remainingWord.Length - fit);
                    }
                }
                else
                {
                    // The joined line is measured as a whole so that the width of the space is
                    // included.
                    string testLine = String.IsNullOrEmpty(currentLine) ? word : currentLine + " " + word;
                    if (paint.MeasureText(testLine) <= maxWidth)
                    {
                        currentLine = testLine;
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(currentLine))
                        {
                            lines.Add(currentLine);
                        }
                        currentLine = word;
                    }
                }
            }
            if (!String.IsNullOrEmpty(currentLine))
            {
                lines.Add(currentLine);
            }
        }
        return lines;
    }
    #endregion

    /// <summary>
    /// Draws the page number text on the canvas at the bottom of the page,
    /// aligned to the right margin, using the default text style.
    /// </summary>
    /// <param name="canvas">The SKCanvas to draw on.</param>
    private void DrawPageNumber(SKCanvas canvas)
    {
        string pageText = _pageNumber.ToString();
        TextStyle style = new();

        using SKPaint paint = TextPaintFactory.CreateTextPaint(style, _fontManager);

        // The baseline-to-baseline spacing is reserved above the bottom margin, and
        // DrawTextCommand converts the top back to a baseline.
        float y = Size.Height - Margins.Bottom - paint.FontSpacing;

        // x is 0 and the width extends to the right margin, so right alignment ends the number at
        // Size.Width - Margins.Right. The command runs at once and is not stored in the page.
        DrawTextCommand drawTextCommand = new(pageText, 0, y , style, _fontManager, Size.Width - Margins.Right, TextAlignment.Right);
        drawTextCommand.Execute(canvas);
    }
}
