/*
 * An exception that carries only a message and adds no further members.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public class RoomGeometryException: Exception {
    public RoomGeometryException(string message) : base(message) { }
}
