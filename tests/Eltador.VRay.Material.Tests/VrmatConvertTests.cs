/*
 * Tests VrmatConvert's static string and file entry points, which return a ConvertResult and fill
 * material and texture out parameters. Minimal vismat documents convert with opacity and albedo
 * alpha 1, no double-siding and no textures. Empty content or a missing file gives ErrorParsing,
 * while an empty path or string gives ErrorParams.
 */
using Eltador.VRay.Material;
using Xunit;

namespace Eltador.VRay.Material.Tests;

public class VrmatConvertTests
{
    [Fact]
    public void ProcessVrmatString_converts_content_through_the_native_converter()
    {
        // Non-ASCII content: the length handed to the converter must be the UTF-8 byte count.
        var result = VrmatConvert.ProcessVrmatString("<vismat><material name=\"Béton\"/></vismat>", out var material, out var textures);

        Assert.Equal(ConvertResult.Success, result);
        Assert.Equal(1f, material.Opacity);
        Assert.False(material.IsDoubleSided);
        Assert.Empty(textures);
    }

    [Fact]
    public void ProcessVrmatFile_converts_a_file_and_reports_missing_or_empty_input()
    {
        var path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, "<vismat/>");
            Assert.Equal(ConvertResult.Success, VrmatConvert.ProcessVrmatFile(path, out var material, out _));
            Assert.Equal(1f, material.AlbedoColor.Alpha);

            File.WriteAllText(path, "");
            // An empty file is a parse error, unlike an empty string passed directly, which is a
            // parameter error.
            Assert.Equal(ConvertResult.ErrorParsing, VrmatConvert.ProcessVrmatFile(path, out _, out _));
        }
        finally
        {
            File.Delete(path);
        }

        // The finally block has already deleted the file, so this call reads a path that no longer
        // exists.
        Assert.Equal(ConvertResult.ErrorParsing, VrmatConvert.ProcessVrmatFile(path, out _, out _));
        Assert.Equal(ConvertResult.ErrorParams, VrmatConvert.ProcessVrmatFile("", out _, out _));
        Assert.Equal(ConvertResult.ErrorParams, VrmatConvert.ProcessVrmatString("", out _, out _));
    }
}
