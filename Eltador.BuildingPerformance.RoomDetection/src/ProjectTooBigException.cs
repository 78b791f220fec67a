/*
 * An exception that carries only a message and adds no further members.
 */
namespace Eltador.BuildingPerformance.RoomDetection;

public class ProjectTooBigException: Exception {
    public ProjectTooBigException(string message) : base(message) { }
}
