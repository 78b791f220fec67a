/*
 * Builds an antialiased SkiaSharp text paint from a TextStyle, parsing its color string into the
 * paint color. The typeface depends on the font family. Inter, matched case-insensitively, uses
 * the font manager's preloaded regular or bold face. Any other family is looked up by name with
 * the matching bold or italic style.
 */
using SkiaSharp;

namespace Eltador.Export.Pdf;

internal static class TextPaintFactory
{
    public static SKPaint CreateTextPaint(TextStyle style, CustomFontManager fontManager) {
        SKTypeface typeface = GetTypeface(style, fontManager);

        return new SKPaint {
            Color = SKColor.Parse(style.Color),
            TextSize = style.FontSize,
            Typeface = typeface,
            IsAntialias = true
        };
    }

    private static SKTypeface GetTypeface(TextStyle style, CustomFontManager fontManager) {
        if (style.FontFamily.Equals("Inter", StringComparison.OrdinalIgnoreCase)) {
            // Italic is ignored here, so a bold italic Inter style gets the bold face.
            return !style.IsBold ? fontManager.InterRegular : fontManager.InterBold;
        }

        return SKTypeface.FromFamilyName(style.FontFamily, ToSkFontStyle(style));
    }

    private static SKFontStyle ToSkFontStyle(TextStyle style) {
        if (style.IsBold && style.IsItalic) {
            return SKFontStyle.BoldItalic;
        }

        if (style.IsBold) {
            return SKFontStyle.Bold;
        }

        return style.IsItalic ? SKFontStyle.Italic : SKFontStyle.Normal;
    }
}
