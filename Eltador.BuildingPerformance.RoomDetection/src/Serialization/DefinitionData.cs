/*
 * Holds a flat-world definition id, settable only during initialization.
 */
using Eltador.Serialization.BinaryDef;

namespace Eltador.BuildingPerformance.RoomDetection.Serialization;

public class DefinitionData
{
    public FlatWorldDefinitionId Id { get; init; }
}
