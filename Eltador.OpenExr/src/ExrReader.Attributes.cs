/*
 * Turns a part's native attributes and channel list into managed objects: it asks the library,
 * through _context, for pointers to its structures and copies the values out. ReadAttribute reads
 * one attribute by index and skips the names the part keeps itself. It then picks, by the
 * attribute's type, whether the value lies inline in the descriptor or behind its pointer, and
 * CreateAttribute copies fixed-layout structs in one dereference. ReadChannels walks the channel
 * list and hands each entry to CreateChannel. Every native call goes through HandleError, so a
 * failing code throws ExrException before any returned pointer is read.
 */
using System;
using System.Collections.Generic;

namespace Eltador.OpenExr;

internal unsafe partial class ExrReader
{
    /// <summary>
    /// Attributes the part carries in its own properties, or that the library writes by itself;
    /// they are not read again as custom attributes, so an image read back writes as it was.
    /// </summary>
    private static readonly HashSet<string> PartAttributeNames = new HashSet<string>()
    {
        "channels", "chunkCount", "compression", "dataWindow", "displayWindow", "lineOrder", "name",
        "pixelAspectRatio", "screenWindowCenter", "screenWindowWidth", "tiles", "type", "version"
    };

    /// <summary>
    /// Reads one attribute as the <see cref="ExrAttribute{T}"/> the writer writes for its type;
    /// null for a part attribute and for channel lists and opaque (user typed) attributes.
    /// </summary>
    private ExrAttribute? ReadAttribute(int partIndex, ExrAttributeListAccessMode accessMode, int attributeIndex)
    {
        // The library fills this with a pointer to its descriptor; HandleError throws on any
        // failure code first, so an unset pointer is never dereferenced.
        ExrAttributeDescriptor* attribute;
        ExrErrorHandler.HandleError(ExrInterop.GetAttributeByIndex(_context, partIndex, accessMode, attributeIndex, &attribute));

        string name = ExrConvert.ToString(attribute->Name);
        // This check runs before the type switch, so a listed name is skipped whatever its type.
        if (PartAttributeNames.Contains(name))
        {
            return null;
        }

        // Only the pointer-based cases use this value; inline types read UChar, Double, Float or
        // Int from the same offset instead.
        void* value = attribute->Pointer;
        switch (attribute->Type)
        {
            case ExrAttributeType.Box2i: return CreateAttribute<ExrAttributeBox2i>(name, value);
            case ExrAttributeType.Box2f: return CreateAttribute<ExrAttributeBox2f>(name, value);
            case ExrAttributeType.Chromaticities: return CreateAttribute<ExrAttributeChromaticities>(name, value);
            // The single byte is cast to the enum without checking, so a byte with no matching
            // member still becomes an enum value.
            case ExrAttributeType.Compression: return new ExrAttribute<ExrCompression>(name, (ExrCompression)attribute->UChar);
            case ExrAttributeType.Double: return new ExrAttribute<double>(name, attribute->Double);
            case ExrAttributeType.EnvMap: return new ExrAttribute<ExrEnvMap>(name, (ExrEnvMap)attribute->UChar);
            case ExrAttributeType.Float: return new ExrAttribute<float>(name, attribute->Float);
            case ExrAttributeType.FloatVector:
                var floatVector = (ExrAttributeFloatVector*)value;
                // Copies Length floats out of the native array into a new managed array; a Length
                // of 0 gives an empty array.
                return new ExrAttribute<float[]>(name, new ReadOnlySpan<float>(floatVector->Array, floatVector->Length).ToArray());
            case ExrAttributeType.Int: return new ExrAttribute<int>(name, attribute->Int);
            case ExrAttributeType.KeyCode: return CreateAttribute<ExrAttributeKeyCode>(name, value);
            case ExrAttributeType.LineOrder: return new ExrAttribute<ExrLineOrder>(name, (ExrLineOrder)attribute->UChar);
            case ExrAttributeType.M33f: return CreateAttribute<ExrAttributeMatrix3x3f>(name, value);
            case ExrAttributeType.M33d: return CreateAttribute<ExrAttributeMatrix3x3d>(name, value);
            case ExrAttributeType.M44f: return CreateAttribute<ExrAttributeMatrix4x4f>(name, value);
            case ExrAttributeType.M44d: return CreateAttribute<ExrAttributeMatrix4x4d>(name, value);
            case ExrAttributeType.Preview: return new ExrAttribute<ExrPreview>(name, CreatePreview(in *(ExrAttributePreview*)value));
            case ExrAttributeType.Rational: return CreateAttribute<ExrAttributeRational>(name, value);
            case ExrAttributeType.String: return new ExrAttribute<string>(name, ExrConvert.ToString(in *(ExrAttributeString*)value));
            case ExrAttributeType.StringVector:
                var stringVector = (ExrAttributeStringVector*)value;
                // NumStrings sizes the array, and each entry is decoded by its own Length.
                var strings = new string[stringVector->NumStrings];
                for (int stringIndex = 0; stringIndex < strings.Length; stringIndex++)
                {
                    strings[stringIndex] = ExrConvert.ToString(in stringVector->Strings[stringIndex]);
                }
                return new ExrAttribute<string[]>(name, strings);
            case ExrAttributeType.TileDesc: return CreateAttribute<ExrAttributeTileDescriptor>(name, value);
            case ExrAttributeType.TimeCode: return CreateAttribute<ExrAttributeTimeCode>(name, value);
            case ExrAttributeType.V2i: return CreateAttribute<ExrAttributeVector2i>(name, value);
            case ExrAttributeType.V2f: return CreateAttribute<ExrAttributeVector2f>(name, value);
            case ExrAttributeType.V2d: return CreateAttribute<ExrAttributeVector2d>(name, value);
            case ExrAttributeType.V3i: return CreateAttribute<ExrAttributeVector3i>(name, value);
            case ExrAttributeType.V3f: return CreateAttribute<ExrAttributeVector3f>(name, value);
            case ExrAttributeType.V3d: return CreateAttribute<ExrAttributeVector3d>(name, value);
            // ChannelList, Opaque, Unknown and any value outside the enum land here and give null.
            default: return null;
        }
    }

    /// <summary>
    /// T must be laid out exactly like the native value, because the dereference copies sizeof(T)
    /// bytes: for example 9 for a tile descriptor and 128 for M44d.
    /// </summary>
    private static ExrAttribute<T> CreateAttribute<T>(string name, void* value) where T : unmanaged
    {
        return new ExrAttribute<T>(name, *(T*)value);
    }

    private ExrChannel[] ReadChannels(int partIndex)
    {
        ExrAttributeChannelList* channelList;
        // GetChannels hands back the part's channel list; its count and entries are read only
        // after HandleError passes.
        ExrErrorHandler.HandleError(ExrInterop.GetChannels(_context, partIndex, &channelList));

        // Channels keep the list's own order, and a NumChannels of 0 gives an empty array.
        var channels = new ExrChannel[channelList->NumChannels];
        for (int channelIndex = 0; channelIndex < channels.Length; channelIndex++)
        {
            // Entries[channelIndex] steps by the size of the entry struct, so that struct must
            // match the native entry exactly.
            channels[channelIndex] = CreateChannel(in channelList->Entries[channelIndex]);
        }
        return channels;
    }
}
