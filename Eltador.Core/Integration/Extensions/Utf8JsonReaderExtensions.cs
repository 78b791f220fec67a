using System.Text.Json;

namespace Eltador.Integration.Extensions;

/// <summary>
/// Reads one value of a JSON array and moves to the next token, so a converter reading a whole array ends on its
/// EndArray token.
/// </summary>
public static class Utf8JsonReaderExtensions
{
    public static void ReadStartArray(ref this Utf8JsonReader reader)
    {
        if (reader.TokenType != JsonTokenType.StartArray)
            throw new JsonException($"Expected the start of an array, found {reader.TokenType}");
        reader.Read();
    }

    public static double ReadDouble(ref this Utf8JsonReader reader)
    {
        var value = reader.GetDouble();
        reader.Read();
        return value;
    }

    public static float ReadSingle(ref this Utf8JsonReader reader)
    {
        var value = reader.GetSingle();
        reader.Read();
        return value;
    }

    public static int ReadInt32(ref this Utf8JsonReader reader)
    {
        var value = reader.GetInt32();
        reader.Read();
        return value;
    }

    public static bool ReadBoolean(ref this Utf8JsonReader reader)
    {
        var value = reader.GetBoolean();
        reader.Read();
        return value;
    }
}
