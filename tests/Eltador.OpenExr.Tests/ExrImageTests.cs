/*
 * Round-trips multi-part OpenEXR images through the Eltador.OpenExr wrapper and checks the error
 * codes of failed loads. CreateImage builds three scan-line parts, uncompressed, ZIP and PIZ, each
 * with half, float and uint channels over a cropped data window and with custom attributes. The
 * first part also carries one attribute of each of many attribute types. AssertSame compares two
 * images part by part and channel by channel, using Describe and ToBytes to turn attribute values
 * into comparable text. Images are saved to a temporary file or a memory stream and then read back
 * with Load.
 */
using System.Runtime.InteropServices;
using Eltador.OpenExr;
using Xunit;

namespace Eltador.OpenExr.Tests;

public class ExrImageTests
{
    // 18 lines: the ZIP part's last chunk of 16 lines is a short one, and the PIZ part is one
    // chunk shorter than its 32 lines.
    private const int Width = 20;
    private const int Height = 18;

    /// <summary>
    /// Pixel values depend on seed, so each part's data differs; every channel holds Width * Height
    /// = 360 values.
    /// </summary>
    private static ExrPart CreatePart(string name, ExrCompression compression, int seed)
    {
        // A cropped render: the data window (5,7)-(24,24) starts elsewhere than row and column 0.
        var dataWindow = new ExrAttributeBox2i { Min = new ExrAttributeVector2i(5, 7), Max = new ExrAttributeVector2i(Width + 4, Height + 6) };
        var part = new ExrPart
        {
            Name = name,
            DisplayWindow = new ExrAttributeBox2i { Min = new ExrAttributeVector2i(0, 0), Max = dataWindow.Max },
            DataWindow = dataWindow,
            PixelAspectRatio = 1,
            ScreenWindowWidth = 1,
            LineOrder = ExrLineOrder.Increasing,
            Storage = ExrStorage.ScanLine,
            Compression = compression
        };
        int count = Width * Height;
        // The modulo keeps R in multiples of 0.25 from 0 to 124.75, all of which a half holds
        // exactly, so the compared values survive the round trip.
        part.Channels.Add(new ExrChannel { Name = "R", PixelType = ExrPixelType.Half, Pixels = ExrPixels.Create(Enumerable.Range(0, count).Select(i => (Half)((i + seed) % 500 * 0.25f)).ToArray()) });
        // Z grows by 1.5 * seed per pixel; with seed 1 the first values are 0, 1.5 and 3.
        part.Channels.Add(new ExrChannel { Name = "Z", PixelType = ExrPixelType.Float, Pixels = ExrPixels.Create(Enumerable.Range(0, count).Select(i => (i * seed) * 1.5f).ToArray()) });
        // id is i * 7 + seed, e.g. 8 for pixel 1 when seed is 1.
        part.Channels.Add(new ExrChannel { Name = "id", PixelType = ExrPixelType.UInt, Pixels = ExrPixels.Create(Enumerable.Range(0, count).Select(i => (uint)(i * 7 + seed)).ToArray()) });
        part.Attributes.Add(new ExrAttribute<string>("owner", "Eltador " + name));
        part.Attributes.Add(new ExrAttribute<int>("seed", seed));
        return part;
    }

    private static ExrImage CreateImage()
    {
        var image = new ExrImage();
        var first = CreatePart("none", ExrCompression.None, 1);
        var matrix = new ExrAttributeMatrix4x4f();
        // Entry i of the matrix buffer M, written in an unsafe block, gets i * 0.5, so all 16
        // entries differ.
        for (int i = 0; i < 16; i++)
        {
            unsafe { matrix.M[i] = i * 0.5f; }
        }
        first.Attributes.Add(new ExrAttribute<ExrAttributeMatrix4x4f>("worldToCamera", matrix));
        first.Attributes.Add(new ExrAttribute<double>("exposure", 1.25));
        first.Attributes.Add(new ExrAttribute<float>("gain", 0.5f));
        first.Attributes.Add(new ExrAttribute<string[]>("views", new[] { "left", "right" }));
        first.Attributes.Add(new ExrAttribute<float[]>("weights", new[] { 0.25f, 0.5f, 0.75f }));
        first.Attributes.Add(new ExrAttribute<ExrAttributeVector3f>("sun", new ExrAttributeVector3f { X = 1, Y = 2, Z = 3 }));
        first.Attributes.Add(new ExrAttribute<ExrAttributeRational>("framesPerSecond", new ExrAttributeRational { Num = 24000, Denom = 1001 }));
        first.Attributes.Add(new ExrAttribute<ExrAttributeChromaticities>("chromaticities", new ExrAttributeChromaticities { RedX = 0.64f, RedY = 0.33f, GreenX = 0.3f, GreenY = 0.6f, BlueX = 0.15f, BlueY = 0.06f, WhiteX = 0.3127f, WhiteY = 0.329f }));
        first.Attributes.Add(new ExrAttribute<ExrAttributeTileDescriptor>("proxyTiles", new ExrAttributeTileDescriptor { XSize = 64, YSize = 32, LevelAndRound = 0x11 }));
        first.Attributes.Add(new ExrAttribute<ExrEnvMap>("envmap", ExrEnvMap.Cube));
        first.Attributes.Add(new ExrAttribute<ExrPreview>("preview", new ExrPreview(2, 1, new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 })));
        image.Parts.Add(first);
        image.Parts.Add(CreatePart("zip", ExrCompression.Zip, 2));
        image.Parts.Add(CreatePart("piz", ExrCompression.Piz, 3));
        return image;
    }

    /// <summary>
    /// Turns an attribute into "name:type=value" text so that attribute sets can be sorted and
    /// compared as strings. Value is read by reflection from the generic attribute, and the type
    /// name is its generic argument.
    /// </summary>
    private static string Describe(ExrAttribute attribute)
    {
        object? value = attribute.GetType().GetProperty("Value")!.GetValue(attribute);
        // Arrays are joined with "|", a preview shows its size and hex data, a struct that is
        // neither primitive nor enum is shown as the hex of its marshalled bytes, and anything
        // else uses its string form.
        string text = value switch
        {
            string[] strings => string.Join("|", strings),
            float[] floats => string.Join("|", floats),
            ExrPreview preview => $"{preview.Width}x{preview.Height}:{Convert.ToHexString(preview.Data)}",
            ValueType structure when !structure.GetType().IsPrimitive && !structure.GetType().IsEnum => Convert.ToHexString(ToBytes(structure)),
            _ => $"{value}"
        };
        return $"{attribute.Name}:{attribute.GetType().GenericTypeArguments[0].Name}={text}";
    }

    /// <summary>
    /// Copies a struct into a pinned managed array with Marshal.StructureToPtr; Marshal.SizeOf sets
    /// the array length from the struct's marshalled layout.
    /// </summary>
    private static byte[] ToBytes(object structure)
    {
        var bytes = new byte[Marshal.SizeOf(structure)];
        var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
        Marshal.StructureToPtr(structure, handle.AddrOfPinnedObject(), false);
        handle.Free();
        return bytes;
    }

    /// <summary>
    /// Part names must match in order, and parts are then looked up by name. Attributes are
    /// compared as sorted Describe strings, so their order does not matter.
    /// </summary>
    private static void AssertSame(ExrImage expected, ExrImage actual)
    {
        Assert.Equal(expected.Parts.Select(part => part.Name), actual.Parts.Select(part => part.Name));
        foreach (var expectedPart in expected.Parts)
        {
            var actualPart = actual.Parts[expectedPart.Name];
            Assert.Equal(expectedPart.Compression, actualPart.Compression);
            Assert.Equal(expectedPart.DataWindow, actualPart.DataWindow);
            Assert.Equal(expectedPart.DisplayWindow, actualPart.DisplayWindow);
            Assert.Equal(expectedPart.Storage, actualPart.Storage);
            Assert.Equal(expectedPart.Attributes.Select(Describe).Order(), actualPart.Attributes.Select(Describe).Order());
            // The read channel list must equal the written names in ordinal order, e.g. R, Z, id,
            // since upper-case letters sort before lower-case ones.
            Assert.Equal(expectedPart.Channels.Select(channel => channel.Name).Order(StringComparer.Ordinal), actualPart.Channels.Select(channel => channel.Name));
            foreach (var expectedChannel in expectedPart.Channels)
            {
                var actualChannel = actualPart.Channels[expectedChannel.Name];
                Assert.Equal(expectedChannel.PixelType, actualChannel.PixelType);
                // Each channel's pixel buffer is compared element by element.
                Assert.Equal(expectedChannel.Pixels.AsSpan().ToArray(), actualChannel.Pixels.AsSpan().ToArray());
            }
        }
    }

    [Fact]
    public void A_multi_part_image_written_to_a_file_reads_back_with_its_parts_attributes_and_pixels()
    {
        var image = CreateImage();
        string path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.exr");
        // finally deletes the temporary file whether or not the assertions pass.
        try
        {
            image.Save(path);
            AssertSame(image, ExrImage.Load(path));
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void An_image_written_to_a_stream_reads_back_the_same_and_an_image_read_back_writes_again()
    {
        // Round trip through a MemoryStream; Position goes back to 0 so that Load reads from the
        // start.
        static ExrImage SaveAndLoad(ExrImage image)
        {
            using var stream = new MemoryStream();
            image.Save(stream);
            stream.Position = 0;
            return ExrImage.Load(stream);
        }

        var image = CreateImage();
        // The second pass saves an image that was itself loaded, so a read image must also write
        // back unchanged.
        AssertSame(image, SaveAndLoad(SaveAndLoad(image)));
    }

    [Fact]
    public void Reading_a_missing_or_corrupt_file_throws_with_the_library_error()
    {
        string path = Path.Combine(Path.GetTempPath(), $"eltador-{Guid.NewGuid():N}.exr");
        // The path was never created, so Load fails with FileAccess.
        Assert.Equal(ExrErrorCode.FileAccess, Assert.Throws<ExrException>(() => ExrImage.Load(path)).ErrorCode);

        // A short byte sequence that does not form a valid header makes Load fail with
        // FileBadHeader.
        File.WriteAllBytes(path, new byte[] { 0x76, 0x2f, 0x31, 0x01, 2, 0, 0, 0, 0xff, 0xff, 0xff });
        try
        {
            Assert.Equal(ExrErrorCode.FileBadHeader, Assert.Throws<ExrException>(() => ExrImage.Load(path)).ErrorCode);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
