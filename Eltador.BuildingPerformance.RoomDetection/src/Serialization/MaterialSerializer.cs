/*
 * Converts a map from export IDs to pairs of materials into a compact binary stream and back,
 * using BinaryReader and BinaryWriter. The public methods handle the whole map, export IDs and
 * flat-world material IDs, and they hand each material down through private reader/writer pairs,
 * one pair per type. The stream carries no field names or lengths, so each writer must emit fields
 * in exactly the order its reader consumes them. A value that can be one of several types is
 * prefixed with a one-byte tag from the private enums, and a concrete value is guarded by the
 * ReadNullCheck/WriteNullCheck pair. Some cases do not round-trip: file-path textures are inlined
 * as file contents, video textures keep only their tag, texture roughness always reads back with a
 * fallback of 0.9, and per-object colors throw.
 */
using System;
using System.IO;
using Eltador.Cad.ExportedWorld;
using Eltador.Cad.FlatWorld;
using Eltador.Cad.Materials;
using GlmSharp;
using Path = System.IO.Path;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public static class MaterialSerializer
{
    /// <summary>
    /// Each member's position in these tag enums is its byte value in the stream: Null is 0, the
    /// next member is 1, and so on. Reordering, inserting or removing members changes what bytes in
    /// existing streams mean, so new members belong at the end.
    /// </summary>
    private enum TransformationType
    {
        Null,
        ExplicitTransformation,
        ImplicitTransformation
    }

    /// <summary>
    /// The writer never emits FilepathTextureSource because it stores file paths as file content,
    /// and the reader throws on this tag.
    /// </summary>
    private enum TextureSourceType
    {
        Null,
        BitmapTextureSource,
        FileContentTextureSource,
        FilepathTextureSource
    }

    /// <summary>
    /// VideoTexture is a tag with no payload after it, so a video texture loses its sources and
    /// transformation when written.
    /// </summary>
    private enum TextureType
    {
        Null,
        ImageTexture,
        VideoTexture
    }

    /// <summary>
    /// The variant with value 4 (UnspecifiedHeightSettings) is the only one whose payload holds an
    /// optional double.
    /// </summary>
    private enum HeightSettingsType
    {
        Null,
        BumpHeightSettings,
        DisplacementHeightSettings,
        NormalHeightSettings,
        UnspecifiedHeightSettings
    }

    /// <summary>
    /// Only DefaultMaterial reads transparency through this tag. The glass, foliage and
    /// self-illuminated readers read one concrete transparency type with no tag.
    /// </summary>
    private enum TransparencySettingsType
    {
        Null,
        FrostedGlassTransparencySettings,
        TransparencyTextureTransparencySettings,
        AlphaTransparencySettings,
        MaskTextureTransparencySettings
    }

    private enum RoughnessSettingsType
    {
        Null,
        PlainRoughnessSettings,
        TextureRoughnessSettings
    }

    private enum AlbedoSettingsType
    {
        Null,
        ColorAlbedoSettings,
        ColoredTextureAlbedoSettings,
        TextureAlbedoSettings
    }

    private enum ColorSourceType
    {
        Null,
        ExplicitColor,
        PerObjectColor
    }

    /// <summary>
    /// The material tag comes first in each material's bytes. For example, CarpetMaterial is 1 and
    /// GlassMaterial is 8, so a stray byte of 9 or more fails in ReadMaterial.
    /// </summary>
    private enum MaterialType
    {
        Null,
        CarpetMaterial,
        ClearcoatMaterial,
        DefaultMaterial,
        FoliageMaterial,
        GrassMaterial,
        SelfIlluminatedMaterial,
        WaterMaterial,
        GlassMaterial,
    }

    /// <summary>
    /// The writer picks the tag from the runtime type of the boxed ID. For example, a long 7 is
    /// written as byte 2 followed by the eight bytes of the value.
    /// </summary>
    private enum ExportIdType
    {
        Null,
        Int,
        Long,
        String,
        Guid,
    }

    /// <summary>
    /// Reads an Int32 count, then that many ID/material pairs, and uses the count to presize the
    /// dictionary. A negative count makes the Dictionary constructor throw. A repeated ID makes Add
    /// throw ArgumentException, so a stream with duplicate keys fails instead of keeping the last
    /// value.
    /// </summary>
    public static WorldGraphMaterials ReadWorldGraphMaterials(BinaryReader reader)
    {
        var size = reader.ReadInt32();
        var dictionary = new System.Collections.Generic.Dictionary<ExportId, WorldGraphMaterial>(size);
        for (var i = 0; i < size; ++i)
        {
            // C# evaluates arguments left to right, so the key is read before the value, matching
            // the order in Write.
            dictionary.Add(ReadExportId(reader), ReadWorldGraphMaterial(reader));
        }
        return new WorldGraphMaterials(dictionary);
    }

    public static void Write(BinaryWriter writer, WorldGraphMaterials materials)
    {
        // The count is written before the pairs so the reader knows how many pairs to read. The
        // map's enumeration order becomes the order in the stream.
        writer.Write(materials.Count);

        foreach (var kvp in materials)
        {
            Write(writer, kvp.Key);
            Write(writer, kvp.Value);
        }
    }

    /// <summary>
    /// ReadFlatWorldMaterialId reads exactly four bytes as an Int32, so this pair lines up only
    /// while id.Id is written as an int.
    /// </summary>
    public static void Write(BinaryWriter writer, FlatWorldMaterialId id)
    {
        writer.Write(id.Id);
    }

    public static FlatWorldMaterialId ReadFlatWorldMaterialId(BinaryReader reader)
    {
        return new FlatWorldMaterialId(reader.ReadInt32());
    }

    /// <summary>
    /// Reads one tag byte, then only the payload that tag implies. Null has no payload and yields
    /// ExportId.Empty. Casting a byte to the enum never fails by itself, so a byte outside 0 to 4
    /// reaches the default arm and throws ArgumentOutOfRangeException.
    /// </summary>
    public static ExportId ReadExportId(BinaryReader reader)
    {
        var type = (ExportIdType)reader.ReadByte();

        switch (type)
        {
            case ExportIdType.Null:
                return ExportId.Empty;

            case ExportIdType.Int:
                return new ExportId(reader.ReadInt32());

            case ExportIdType.Long:
                return new ExportId(reader.ReadInt64());

            case ExportIdType.String:
                return new ExportId(reader.ReadString());

            case ExportIdType.Guid:
                return new ExportId(reader.ReadGuid());

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public static void Write(BinaryWriter writer, ExportId exportId)
    {
        // Type patterns on the boxed Id match exact types. An int 42 gives tag 1 followed by four
        // bytes. A null Id writes only tag 0, which the reader turns into ExportId.Empty. Boxed
        // types such as short or uint do not match int or long and fall to the default arm.
        switch (exportId.Id)
        {
            case null:
                writer.Write((byte)ExportIdType.Null);
                break;

            case int id:
                writer.Write((byte)ExportIdType.Int);
                writer.Write(id);
                break;

            case long id:
                writer.Write((byte)ExportIdType.Long);
                writer.Write(id);
                break;

            case string id:
                writer.Write((byte)ExportIdType.String);
                writer.Write(id);
                break;

            case Guid id:
                writer.Write((byte)ExportIdType.Guid);
                writer.Write(id);
                break;

            default:
                throw new NotSupportedException($"ExportId type '{exportId.Id.GetType().FullName}' is not supported");
        }
    }

    /// <summary>
    /// Reads the main material, then the alternative one. Either can come back null when its tag
    /// byte is Null.
    /// </summary>
    private static WorldGraphMaterial ReadWorldGraphMaterial(BinaryReader reader)
    {
        return new WorldGraphMaterial()
        {
            MainMaterial = ReadMaterial(reader),
            AlternativeMaterial = ReadMaterial(reader),
        };
    }

    private static void Write(BinaryWriter writer, WorldGraphMaterial material)
    {
        Write(writer, material.MainMaterial);
        Write(writer, material.AlternativeMaterial);
    }

    /// <summary>
    /// Each concrete reader below starts with its own null check, so a non-null material takes a
    /// tag byte followed by the marker that ReadNullCheck consumes.
    /// </summary>
    private static Material? ReadMaterial(BinaryReader reader)
    {
        var type = (MaterialType)reader.ReadByte();

        return type switch
        {
            MaterialType.Null => null,
            MaterialType.CarpetMaterial => ReadCarpetMaterial(reader),
            MaterialType.ClearcoatMaterial => ReadClearcoatMaterial(reader),
            MaterialType.DefaultMaterial => ReadDefaultMaterial(reader),
            MaterialType.FoliageMaterial => ReadFoliageMaterial(reader),
            MaterialType.GrassMaterial => ReadGrassMaterial(reader),
            MaterialType.SelfIlluminatedMaterial => ReadSelfIlluminatedMaterial(reader),
            MaterialType.WaterMaterial => ReadWaterMaterial(reader),
            MaterialType.GlassMaterial => ReadGlassMaterial(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, Material? material)
    {
        // A null material writes only tag 0 and no null-check marker, which matches the Null arm
        // in ReadMaterial.
        if (material == null)
        {
            writer.Write((byte)MaterialType.Null);
            return;
        }

        // The cases are tested in order and the first matching type wins. A type that derives from
        // an earlier case would be written with that earlier tag.
        switch (material)
        {
            case CarpetMaterial b:
                writer.Write((byte)MaterialType.CarpetMaterial);
                Write(writer, b);
                break;

            case ClearcoatMaterial b:
                writer.Write((byte)MaterialType.ClearcoatMaterial);
                Write(writer, b);
                break;

            case DefaultMaterial b:
                writer.Write((byte)MaterialType.DefaultMaterial);
                Write(writer, b);
                break;

            case FoliageMaterial b:
                writer.Write((byte)MaterialType.FoliageMaterial);
                Write(writer, b);
                break;

            case GrassMaterial b:
                writer.Write((byte)MaterialType.GrassMaterial);
                Write(writer, b);
                break;

            case SelfIlluminatedMaterial b:
                writer.Write((byte)MaterialType.SelfIlluminatedMaterial);
                Write(writer, b);
                break;

            case WaterMaterial b:
                writer.Write((byte)MaterialType.WaterMaterial);
                Write(writer, b);
                break;

            case GlassMaterial b:
                writer.Write((byte)MaterialType.GlassMaterial);
                Write(writer, b);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(material));
        }
    }

    /// <summary>
    /// The glass layout is the null marker, name, tagged height, tagged albedo, basic reflection,
    /// and then untagged alpha transparency.
    /// </summary>
    private static GlassMaterial? ReadGlassMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // Transparency is read directly as AlphaTransparencySettings with no type tag, unlike
        // DefaultMaterial. Changing this read requires the same change in the matching writer.
        return new GlassMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadBasicReflectionSettings(reader),
            Transparency = ReadAlphaTransparencySettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, GlassMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
        // This call must resolve to the AlphaTransparencySettings overload, which writes no tag.
        // Resolving to the tagged TransparencySettings overload would put an extra byte in the
        // stream that ReadGlassMaterial does not expect.
        Write(writer, material.Transparency);
    }

    private static WaterMaterial? ReadWaterMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // The three doubles are read in this order: caustics intensity, wave height, wave scale.
        // Then come a tagged color source and the wind overrides, which may be null.
        return new WaterMaterial()
        {
            Name = reader.ReadNullableString(),
            CausticsIntensity = reader.ReadDouble(),
            WaveHeight = reader.ReadDouble(),
            WaveScale = reader.ReadDouble(),
            WaterColor = ReadColorSource(reader),
            WindSettingsOverrides = ReadWindSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, WaterMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        // These three doubles must stay in the same order as in ReadWaterMaterial. Swapping two of
        // them still parses but silently exchanges their values.
        writer.Write(material.CausticsIntensity);
        writer.Write(material.WaveHeight);
        writer.Write(material.WaveScale);
        Write(writer, material.WaterColor);
        Write(writer, material.WindSettingsOverrides);
    }

    private static SelfIlluminatedMaterial? ReadSelfIlluminatedMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // Transparency here is an untagged mask-texture setting, and the illumination settings
        // come last in the layout.
        return new SelfIlluminatedMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadBasicReflectionSettings(reader),
            Transparency = ReadMaskTextureTransparencySettings(reader),
            Illumination = ReadIlluminationSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, SelfIlluminatedMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
        Write(writer, material.Transparency);
        Write(writer, material.Illumination);
    }

    /// <summary>
    /// Grass stores the same leading fields as glass but ends with straw settings in place of
    /// transparency.
    /// </summary>
    private static GrassMaterial? ReadGrassMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new GrassMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadBasicReflectionSettings(reader),
            Straw = ReadStrawSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, GrassMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
        Write(writer, material.Straw);
    }

    /// <summary>
    /// Foliage uses the same layout as the self-illuminated material without its trailing
    /// illumination settings.
    /// </summary>
    private static FoliageMaterial? ReadFoliageMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new FoliageMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadBasicReflectionSettings(reader),
            Transparency = ReadMaskTextureTransparencySettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, FoliageMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
        Write(writer, material.Transparency);
    }

    private static DefaultMaterial? ReadDefaultMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // This is the only material that reads transparency through the tagged
        // ReadTransparencySettings, so any of the four transparency kinds can be stored. It also
        // uses full reflection settings, which carry a metallic value.
        return new DefaultMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadFullReflectionSettings(reader),
            Transparency = ReadTransparencySettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, DefaultMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
        Write(writer, material.Transparency);
    }

    /// <summary>
    /// Clearcoat has no transparency field. Its reflection uses the full layout with specular,
    /// metallic and roughness.
    /// </summary>
    private static ClearcoatMaterial? ReadClearcoatMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ClearcoatMaterial()
        {
            Name = reader.ReadNullableString(),
            Height = ReadHeightSettings(reader),
            Albedo = ReadAlbedoSettings(reader),
            Reflection = ReadFullReflectionSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, ClearcoatMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        Write(writer, material.Height);
        Write(writer, material.Albedo);
        Write(writer, material.Reflection);
    }

    private static CarpetMaterial? ReadCarpetMaterial(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // Carpet reads albedo before height, which is the reverse of every other material. The
        // writer below keeps this order, and the two must change together.
        return new CarpetMaterial()
        {
            Name = reader.ReadNullableString(),
            Albedo = ReadAlbedoSettings(reader),
            Height = ReadHeightSettings(reader),
            Reflection = ReadBasicReflectionSettings(reader),
            Straw = ReadStrawSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, CarpetMaterial? material)
    {
        if (!writer.WriteNullCheck(material))
        {
            return;
        }

        writer.WriteNullableString(material.Name);
        // Albedo is written before height here to match ReadCarpetMaterial.
        Write(writer, material.Albedo);
        Write(writer, material.Height);
        Write(writer, material.Reflection);
        Write(writer, material.Straw);
    }

    /// <summary>
    /// The color is an untagged ExplicitColor read with ReadExplicitColor, not a tagged
    /// ColorSource, so no color tag byte follows the strength value.
    /// </summary>
    private static IlluminationSettings? ReadIlluminationSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new IlluminationSettings()
        {
            Strength = reader.ReadDouble(),
            Color = ReadExplicitColor(reader),
        };
    }

    private static void Write(BinaryWriter writer, IlluminationSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Strength);
        Write(writer, settings.Color);
    }

    /// <summary>
    /// Wind settings are two doubles, intensity and then direction angle, behind a null marker. A
    /// null value writes only the marker.
    /// </summary>
    private static WindSettings? ReadWindSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new WindSettings()
        {
            Intensity = reader.ReadDouble(),
            DirectionAngle = reader.ReadDouble(),
        };
    }

    private static void Write(BinaryWriter writer, WindSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Intensity);
        writer.Write(settings.DirectionAngle);
    }

    /// <summary>
    /// This dispatcher is reached only from DefaultMaterial. An unknown tag throws before any
    /// payload is consumed.
    /// </summary>
    private static TransparencySettings? ReadTransparencySettings(BinaryReader reader)
    {
        var type = (TransparencySettingsType)reader.ReadByte();

        return type switch
        {
            TransparencySettingsType.Null => null,
            TransparencySettingsType.FrostedGlassTransparencySettings => ReadFrostedGlassTransparencySettings(reader),
            TransparencySettingsType.TransparencyTextureTransparencySettings => ReadTransparencyTextureTransparencySettings(reader),
            TransparencySettingsType.AlphaTransparencySettings => ReadAlphaTransparencySettings(reader),
            TransparencySettingsType.MaskTextureTransparencySettings => ReadMaskTextureTransparencySettings(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, TransparencySettings? settings)
    {
        if (settings == null)
        {
            writer.Write((byte)TransparencySettingsType.Null);
            return;
        }

        switch (settings)
        {
            case FrostedGlassTransparencySettings b:
                writer.Write((byte)TransparencySettingsType.FrostedGlassTransparencySettings);
                Write(writer, b);
                break;

            case TransparencyTextureTransparencySettings b:
                writer.Write((byte)TransparencySettingsType.TransparencyTextureTransparencySettings);
                Write(writer, b);
                break;

            case AlphaTransparencySettings b:
                writer.Write((byte)TransparencySettingsType.AlphaTransparencySettings);
                Write(writer, b);
                break;

            case MaskTextureTransparencySettings b:
                writer.Write((byte)TransparencySettingsType.MaskTextureTransparencySettings);
                Write(writer, b);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(settings));
        }
    }

    /// <summary>
    /// Alpha and frosted-glass settings have the same byte layout (opacity, refractive index,
    /// tagged tint). Only the tag byte in front tells them apart.
    /// </summary>
    private static AlphaTransparencySettings? ReadAlphaTransparencySettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new AlphaTransparencySettings()
        {
            Opacity = reader.ReadDouble(),
            RefractiveIndex = reader.ReadDouble(),
            TintColor = ReadColorSource(reader),
        };
    }

    private static void Write(BinaryWriter writer, AlphaTransparencySettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Opacity);
        writer.Write(settings.RefractiveIndex);
        Write(writer, settings.TintColor);
    }

    private static FrostedGlassTransparencySettings? ReadFrostedGlassTransparencySettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new FrostedGlassTransparencySettings()
        {
            Opacity = reader.ReadDouble(),
            RefractiveIndex = reader.ReadDouble(),
            TintColor = ReadColorSource(reader),
        };
    }

    private static void Write(BinaryWriter writer, FrostedGlassTransparencySettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Opacity);
        writer.Write(settings.RefractiveIndex);
        Write(writer, settings.TintColor);
    }

    /// <summary>
    /// The layout is the same prefix as alpha transparency, followed by an untagged image texture.
    /// </summary>
    private static TransparencyTextureTransparencySettings? ReadTransparencyTextureTransparencySettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new TransparencyTextureTransparencySettings()
        {
            Opacity = reader.ReadDouble(),
            RefractiveIndex = reader.ReadDouble(),
            TintColor = ReadColorSource(reader),
            TransparencyTexture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, TransparencyTextureTransparencySettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Opacity);
        writer.Write(settings.RefractiveIndex);
        Write(writer, settings.TintColor);
        Write(writer, settings.TransparencyTexture);
    }

    /// <summary>
    /// The payload is only an untagged image texture, which itself may be null behind its own
    /// marker.
    /// </summary>
    private static MaskTextureTransparencySettings? ReadMaskTextureTransparencySettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new MaskTextureTransparencySettings()
        {
            MaskTexture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, MaskTextureTransparencySettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        Write(writer, settings.MaskTexture);
    }

    /// <summary>
    /// Straw settings are two doubles, height and then height variation.
    /// </summary>
    private static StrawSettings? ReadStrawSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new StrawSettings()
        {
            Height = reader.ReadDouble(),
            HeightVariation = reader.ReadDouble(),
        };
    }

    private static void Write(BinaryWriter writer, StrawSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Height);
        writer.Write(settings.HeightVariation);
    }

    /// <summary>
    /// Basic reflection is specular followed by tagged roughness. Full reflection below inserts a
    /// metallic double between them, so the two layouts cannot be read with each other's reader.
    /// </summary>
    private static BasicReflectionSettings? ReadBasicReflectionSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new BasicReflectionSettings()
        {
            Specular = reader.ReadDouble(),
            Roughness = ReadRoughnessSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, BasicReflectionSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Specular);
        Write(writer, settings.Roughness);
    }

    private static FullReflectionSettings? ReadFullReflectionSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new FullReflectionSettings()
        {
            Specular = reader.ReadDouble(),
            Metallic = reader.ReadDouble(),
            Roughness = ReadRoughnessSettings(reader),
        };
    }

    private static void Write(BinaryWriter writer, FullReflectionSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Specular);
        writer.Write(settings.Metallic);
        Write(writer, settings.Roughness);
    }

    /// <summary>
    /// A Null tag yields null roughness. Plain roughness is one double, and texture roughness is an
    /// image texture.
    /// </summary>
    private static RoughnessSettings? ReadRoughnessSettings(BinaryReader reader)
    {
        var type = (RoughnessSettingsType)reader.ReadByte();

        return type switch
        {
            RoughnessSettingsType.Null => null,
            RoughnessSettingsType.PlainRoughnessSettings => ReadPlainRoughnessSettings(reader),
            RoughnessSettingsType.TextureRoughnessSettings => ReadTextureRoughnessSettings(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, RoughnessSettings? settings)
    {
        // A null value takes the `case null` arm and writes only tag 0. Each non-null variant
        // writes its tag, and its own writer then adds the null marker.
        switch (settings)
        {
            case null:
                writer.Write((byte)RoughnessSettingsType.Null);
                break;

            case PlainRoughnessSettings b:
                writer.Write((byte)RoughnessSettingsType.PlainRoughnessSettings);
                Write(writer, b);
                break;

            case TextureRoughnessSettings b:
                writer.Write((byte)RoughnessSettingsType.TextureRoughnessSettings);
                Write(writer, b);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(settings));
        }
    }

    private static PlainRoughnessSettings? ReadPlainRoughnessSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new PlainRoughnessSettings()
        {
            Roughness = reader.ReadDouble()
        };
    }

    private static void Write(BinaryWriter writer, PlainRoughnessSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Roughness);
    }

    /// <summary>
    /// Only the roughness texture is stored in the stream. RoughnessFallback is not read from it,
    /// and every read sets the fallback to 0.9.
    /// </summary>
    private static TextureRoughnessSettings? ReadTextureRoughnessSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new TextureRoughnessSettings()
        {
            RoughnessTexture = ReadImageTexture(reader),
            RoughnessFallback = 0.9,
#pragma warning disable ELTADOR_0001
        };
#pragma warning restore ELTADOR_0001
    }

    private static void Write(BinaryWriter writer, TextureRoughnessSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        // The fallback value is not written, so any fallback other than 0.9 becomes 0.9 after a
        // write and read.
        Write(writer, settings.RoughnessTexture);
    }

    /// <summary>
    /// The albedo tag selects one of three layouts: color only; color, fade, tint and texture; or
    /// tint and texture.
    /// </summary>
    private static AlbedoSettings? ReadAlbedoSettings(BinaryReader reader)
    {
        var type = (AlbedoSettingsType)reader.ReadByte();

        return type switch
        {
            AlbedoSettingsType.Null => null,
            AlbedoSettingsType.ColorAlbedoSettings => ReadColorAlbedoSettings(reader),
            AlbedoSettingsType.ColoredTextureAlbedoSettings => ReadColoredTextureAlbedoSettings(reader),
            AlbedoSettingsType.TextureAlbedoSettings => ReadTextureAlbedoSettings(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, AlbedoSettings? settings)
    {
        switch (settings)
        {
            case null:
                writer.Write((byte)AlbedoSettingsType.Null);
                break;

            case ColorAlbedoSettings b:
                writer.Write((byte)AlbedoSettingsType.ColorAlbedoSettings);
                Write(writer, b);
                break;

            case ColoredTextureAlbedoSettings b:
                writer.Write((byte)AlbedoSettingsType.ColoredTextureAlbedoSettings);
                Write(writer, b);
                break;

            case TextureAlbedoSettings b:
                writer.Write((byte)AlbedoSettingsType.TextureAlbedoSettings);
                Write(writer, b);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(settings));
        }
    }

    private static ColorAlbedoSettings? ReadColorAlbedoSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ColorAlbedoSettings()
        {
            Color = ReadColorSource(reader),
        };
    }

    private static void Write(BinaryWriter writer, ColorAlbedoSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        Write(writer, settings.Color);
    }

    /// <summary>
    /// The layout is a tagged color, an image fade double, a tagged tint, and then a tagged
    /// texture. Albedo textures go through ReadTexture, so they may be video textures, while
    /// height, roughness and transparency textures are always untagged image textures.
    /// </summary>
    private static ColoredTextureAlbedoSettings? ReadColoredTextureAlbedoSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ColoredTextureAlbedoSettings()
        {
            Color = ReadColorSource(reader),
            ImageFade = reader.ReadDouble(),
            TintColor = ReadColorSource(reader),
            Texture = ReadTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, ColoredTextureAlbedoSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        Write(writer, settings.Color);
        writer.Write(settings.ImageFade);
        Write(writer, settings.TintColor);
        Write(writer, settings.Texture);
    }

    /// <summary>
    /// The texture-only albedo reads a tint before its tagged texture and has no base color or
    /// fade.
    /// </summary>
    private static TextureAlbedoSettings? ReadTextureAlbedoSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new TextureAlbedoSettings()
        {
            TintColor = ReadColorSource(reader),
            Texture = ReadTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, TextureAlbedoSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        Write(writer, settings.TintColor);
        Write(writer, settings.Texture);
    }

    /// <summary>
    /// A Null tag yields null, which lets materials such as glass store no height data.
    /// </summary>
    private static HeightSettings? ReadHeightSettings(BinaryReader reader)
    {
        var type = (HeightSettingsType)reader.ReadByte();

        return type switch
        {
            HeightSettingsType.Null => null,
            HeightSettingsType.BumpHeightSettings => ReadBumpHeightSettings(reader),
            HeightSettingsType.DisplacementHeightSettings => ReadDisplacementHeightSettings(reader),
            HeightSettingsType.NormalHeightSettings => ReadNormalHeightSettings(reader),
            HeightSettingsType.UnspecifiedHeightSettings => ReadUnspecifiedHeightSettings(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, HeightSettings? settings)
    {
        switch (settings)
        {
            case null:
                writer.Write((byte)HeightSettingsType.Null);
                break;

            case BumpHeightSettings b:
                writer.Write((byte)HeightSettingsType.BumpHeightSettings);
                Write(writer, b);
                break;

            case DisplacementHeightSettings b:
                writer.Write((byte)HeightSettingsType.DisplacementHeightSettings);
                Write(writer, b);
                break;

            case NormalHeightSettings b:
                writer.Write((byte)HeightSettingsType.NormalHeightSettings);
                Write(writer, b);
                break;

            case UnspecifiedHeightSettings b:
                writer.Write((byte)HeightSettingsType.UnspecifiedHeightSettings);
                Write(writer, b);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(settings));
        }
    }

    /// <summary>
    /// Bump, displacement and normal settings share one layout: a double (amount or intensity)
    /// followed by an untagged image texture.
    /// </summary>
    private static BumpHeightSettings? ReadBumpHeightSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new BumpHeightSettings()
        {
            Amount = reader.ReadDouble(),
            BumpTexture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, BumpHeightSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Amount);
        Write(writer, settings.BumpTexture);
    }

    private static DisplacementHeightSettings? ReadDisplacementHeightSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new DisplacementHeightSettings()
        {
            Amount = reader.ReadDouble(),
            DisplacementTexture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, DisplacementHeightSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Amount);
        Write(writer, settings.DisplacementTexture);
    }

    private static NormalHeightSettings? ReadNormalHeightSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new NormalHeightSettings()
        {
            Intensity = reader.ReadDouble(),
            NormalTexture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, NormalHeightSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Intensity);
        Write(writer, settings.NormalTexture);
    }

    private static UnspecifiedHeightSettings? ReadUnspecifiedHeightSettings(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // The layout is the height double, an optional double stored as a flag plus an optional
        // value, and then an untagged image texture.
        return new UnspecifiedHeightSettings()
        {
            Height = reader.ReadDouble(),
            UpgradedBumpToDisplacementHeight = ReadNullableDouble(reader),
            Texture = ReadImageTexture(reader),
        };
    }

    private static void Write(BinaryWriter writer, UnspecifiedHeightSettings? settings)
    {
        if (!writer.WriteNullCheck(settings))
        {
            return;
        }

        writer.Write(settings.Height);
        WriteNullable(writer, settings.UpgradedBumpToDisplacementHeight);
        Write(writer, settings.Texture);
    }
    
    /// <summary>
    /// A false flag means null and no further bytes. For example, null takes one byte, while 2.5
    /// takes a true flag plus eight bytes for the double.
    /// </summary>
    private static double? ReadNullableDouble(BinaryReader reader)
    {
        bool hasValue = reader.ReadBoolean();
        return hasValue ? reader.ReadDouble() : null;
    }
    
    /// <summary>
    /// The flag is written even for null so that ReadNullableDouble always has a byte to decide on.
    /// </summary>
    private static void WriteNullable(BinaryWriter writer, double? value)
    {
        writer.Write(value.HasValue);

        if (value.HasValue)
        {
            writer.Write(value.Value);
        }
    }

    /// <summary>
    /// A Null tag gives a null color. An explicit color is read behind its own null marker.
    /// </summary>
    private static ColorSource? ReadColorSource(BinaryReader reader)
    {
        var type = (ColorSourceType)reader.ReadByte();

        return type switch
        {
            ColorSourceType.Null => null,
            ColorSourceType.ExplicitColor => ReadExplicitColor(reader),

            // This really should never happen.
            // PerObjectColor are only allowed in InstanceMaterials and not in FlatWorldMaterials (which we are serializing here)
            ColorSourceType.PerObjectColor => throw new NotSupportedException(
                "PerObjectColor instances shouldn't exist here"),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, ColorSource? colorSource)
    {
        // The null case writes only the tag. ExplicitColor writes a tag and then its payload. Any
        // other ColorSource subtype not listed falls to the default arm.
        switch (colorSource)
        {
            case null:
                writer.Write((byte)ColorSourceType.Null);
                break;

            case ExplicitColor explicitColor:
                writer.Write((byte)ColorSourceType.ExplicitColor);
                Write(writer, explicitColor);
                break;

            // This really should never happen.
            // PerObjectColor are only allowed in InstanceMaterials and not in FlatWorldMaterials (which we are serializing here)
            case PerObjectColor:
                throw new NotSupportedException("PerObjectColor instances shouldn't exist here");

            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    /// <summary>
    /// The color is a dvec3 read with ReadDvec3 after the null marker. Its components are stored
    /// without any range check here.
    /// </summary>
    private static ExplicitColor? ReadExplicitColor(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ExplicitColor
        {
            Color = reader.ReadDvec3()
        };
    }

    private static void Write(BinaryWriter writer, ExplicitColor? color)
    {
        if (!writer.WriteNullCheck(color))
        {
            return;
        }

        writer.Write(color.Color);
    }

    /// <summary>
    /// An image texture reads its full payload. The video tag reads nothing more and builds a
    /// placeholder with null video and thumbnail sources and an identity dmat3 transformation.
    /// </summary>
    private static Texture? ReadTexture(BinaryReader reader)
    {
        var type = (TextureType)reader.ReadByte();

        return type switch
        {
            TextureType.Null => null,
            TextureType.ImageTexture => ReadImageTexture(reader),
            TextureType.VideoTexture => new VideoTexture()
            {
                VideoSource = null,
                ThumbnailSource = null,
                Transformation = dmat3.Identity,
            },
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, Texture? texture)
    {
        switch (texture)
        {
            case null:
                writer.Write((byte)TextureType.Null);
                break;

            case ImageTexture imageTexture:
                writer.Write((byte)TextureType.ImageTexture);
                Write(writer, imageTexture);
                break;

            // Only the tag is written here, so the video sources and transformation are dropped.
            // ReadTexture turns this tag into the placeholder video texture.
            case VideoTexture:
                writer.Write((byte)TextureType.VideoTexture);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(texture));
        }
    }

    /// <summary>
    /// The layout is the tagged image source, brightness as a double, the inversion flag, the slot
    /// as an Int32, and then the tagged transformation.
    /// </summary>
    private static ImageTexture? ReadImageTexture(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ImageTexture
        {
            ImageSource = ReadTextureSource(reader),
            Brightness = reader.ReadDouble(),
            IsInverted = reader.ReadBoolean(),
            Slot = (SlotSource)reader.ReadInt32(),
            Transformation = ReadTransformation(reader),
        };
    }

    private static void Write(BinaryWriter writer, ImageTexture? texture)
    {
        if (!writer.WriteNullCheck(texture))
        {
            return;
        }

        Write(writer, texture.ImageSource);
        writer.Write(texture.Brightness);
        writer.Write(texture.IsInverted);
        // The slot is stored as its Int32 value. The reader casts that value back without
        // validation, so any Int32 becomes a SlotSource value.
        writer.Write((int)texture.Slot);
        Write(writer, texture.Transformation);
    }

    /// <summary>
    /// An unknown tag throws ArgumentOutOfRangeException, and the filepath tag throws
    /// NotSupportedException. Neither consumes any further bytes.
    /// </summary>
    private static TextureSource? ReadTextureSource(BinaryReader reader)
    {
        var type = (TextureSourceType)reader.ReadByte();

        return type switch
        {
            TextureSourceType.Null => null,
            TextureSourceType.BitmapTextureSource => ReadBitmapTextureSource(reader),
            TextureSourceType.FileContentTextureSource => ReadFileContentTextureSource(reader),

            // Filepath textures are never written, they are serialized as FileContent
            TextureSourceType.FilepathTextureSource => throw new NotSupportedException(),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, TextureSource? textureSource)
    {
        switch (textureSource)
        {
            case null:
                writer.Write((byte)TextureSourceType.Null);
                break;

            case BitmapTextureSource bitmapSource:
                writer.Write((byte)TextureSourceType.BitmapTextureSource);
                Write(writer, bitmapSource);
                break;

            case FileContentTextureSource fileContentTextureSource:
                writer.Write((byte)TextureSourceType.FileContentTextureSource);
                Write(writer, fileContentTextureSource);
                break;

            // Filepath textures are serialized as FileContent
            case FilepathTextureSource filepathSource:
                // A file-path source is written under the FileContent tag with the file's bytes.
                // Reading it back therefore yields a FileContentTextureSource, not the original
                // source type.
                writer.Write((byte)TextureSourceType.FileContentTextureSource);
                Write(writer, ConvertToFileContentTextureSource(filepathSource));
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(textureSource));
        }
    }

    private static BitmapTextureSource? ReadBitmapTextureSource(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // The layout is the filename hint, pixel width, pixel height, pixel format as an Int32,
        // and then the raw bitmap bytes from ReadBlittable. The width and height are not compared
        // with the bitmap length here.
        return new BitmapTextureSource
        {
            FilenameHint = reader.ReadNullableString(),
            PixelWidth = reader.ReadInt32(),
            PixelHeight = reader.ReadInt32(),
            PixelFormat = (PixelFormat)reader.ReadInt32(),
            Bitmap = reader.ReadBlittable<byte>(),
        };
    }

    private static void Write(BinaryWriter writer, BitmapTextureSource? textureSource)
    {
        if (!writer.WriteNullCheck(textureSource))
        {
            return;
        }

        writer.WriteNullableString(textureSource.FilenameHint);
        writer.Write(textureSource.PixelWidth);
        writer.Write(textureSource.PixelHeight);
        writer.Write((int)textureSource.PixelFormat);
        writer.WriteBlittable(textureSource.Bitmap);
    }

    private static FileContentTextureSource? ReadFileContentTextureSource(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        // The layout is the filename hint, the encoding as an Int32, and then the content bytes.
        // This is the same layout the writer produces for converted file-path sources.
        return new FileContentTextureSource
        {
            FilenameHint = reader.ReadNullableString()!,
            ImageType = (BitmapEncoding)reader.ReadInt32(),
            Content = reader.ReadBlittable<byte>(),
        };
    }

    private static void Write(BinaryWriter writer, FileContentTextureSource? textureSource)
    {
        if (!writer.WriteNullCheck(textureSource))
        {
            return;
        }

        writer.WriteNullableString(textureSource.FilenameHint);
        writer.Write((int)textureSource.ImageType);
        writer.WriteBlittable<byte>(textureSource.Content);
    }

    /// <summary>
    /// Derives the encoding from the file extension and reads the file at write time, so the stream
    /// holds the bytes as they were when it was written. For a path ending in ".png", the string
    /// ".png" is passed to FromFileExtension. The full path, not just the file name, becomes the
    /// filename hint.
    /// </summary>
    private static FileContentTextureSource ConvertToFileContentTextureSource(
        FilepathTextureSource textureSource)
    {
        var extension = Path.GetExtension(textureSource.Filepath);
        var encoding = BitmapEncodingHelper.FromFileExtension(extension);
        // A missing file yields empty content instead of an exception, so the texture is still
        // written with zero bytes. File.Exists is false for a null or invalid path. ReadAllBytes
        // can still throw if an existing file cannot be opened.
        var data = File.Exists(textureSource.Filepath) ? File.ReadAllBytes(textureSource.Filepath) : [];

        return new FileContentTextureSource
        {
            Content = data,
            ImageType = encoding,
            FilenameHint = textureSource.Filepath
        };
    }

    /// <summary>
    /// A Null tag yields a null transformation. The explicit variant reads a dmat3 matrix, and the
    /// implicit variant has no data beyond its null marker.
    /// </summary>
    private static Transformation? ReadTransformation(BinaryReader reader)
    {
        var type = (TransformationType)reader.ReadByte();

        return type switch
        {
            TransformationType.Null => null,
            TransformationType.ExplicitTransformation => ReadExplicitTransformation(reader),
            TransformationType.ImplicitTransformation => ReadImplicitTransformation(reader),
            _ => throw new ArgumentOutOfRangeException(),
        };
    }

    private static void Write(BinaryWriter writer, Transformation? transform)
    {
        switch (transform)
        {
            case null:
                writer.Write((byte)TransformationType.Null);
                break;

            case ExplicitTransformation explicitTransform:
                writer.Write((byte)TransformationType.ExplicitTransformation);
                Write(writer, explicitTransform);
                break;

            case ImplicitTransformation implicitTransform:
                writer.Write((byte)TransformationType.ImplicitTransformation);
                Write(writer, implicitTransform);
                break;

            default:
                throw new ArgumentOutOfRangeException(nameof(transform));
        }
    }

    /// <summary>
    /// The payload is a single dmat3 read with ReadDmat3, behind the null marker.
    /// </summary>
    private static ExplicitTransformation? ReadExplicitTransformation(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ExplicitTransformation
        {
            Transformation = reader.ReadDmat3(),
        };
    }

    private static void Write(BinaryWriter writer, ExplicitTransformation? transform)
    {
        if (!writer.WriteNullCheck(transform))
        {
            return;
        }

        writer.Write(transform.Transformation);
    }

    private static ImplicitTransformation? ReadImplicitTransformation(BinaryReader reader)
    {
        if (!reader.ReadNullCheck())
        {
            return null;
        }

        return new ImplicitTransformation();
    }

    /// <summary>
    /// An implicit transformation carries no fields, so only the null marker is written. The result
    /// of WriteNullCheck is not needed because nothing follows it.
    /// </summary>
    private static void Write(BinaryWriter writer, ImplicitTransformation? transform)
    {
        writer.WriteNullCheck(transform);
    }
}
