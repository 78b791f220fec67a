/*
 * Exceptions for model building, where the builder's error text becomes the exception message. A
 * room failure also carries the room id and an internal index, and buildings and models have their
 * own subtypes.
 */
using System;

namespace Eltador.BuildingPerformance;

public class MteException(string message) : Exception(message);

public class ModelBuilderException(string builderError) : MteException(builderError)
{
    public string BuilderError => Message;
}

public class RoomCreationException(RoomId id, int index, string builderError) : ModelBuilderException(builderError)
{
    public RoomId Id { get; } = id;

    internal int Index { get; } = index;
}

public class BuildingCreationException(string builderError) : ModelBuilderException(builderError);

public class ModelCreationException(string builderError) : ModelBuilderException(builderError);
