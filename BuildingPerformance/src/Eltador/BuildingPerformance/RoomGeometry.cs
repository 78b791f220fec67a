using System.Collections.Immutable;

using GlmSharp;

namespace Eltador.BuildingPerformance;

/// <summary>
///     Room's transformation and geometry.
/// </summary>
/// <param name="Transform">
///     Transformation of the room geometry.
/// </param>
/// <param name="Mesh">
///     Mesh watertight geometry for the room.
/// </param>
public readonly record struct RoomGeometry(RoomTransformation Transform, RoomMesh Mesh);

/// <summary>
///     Transformation of room geometry, relative to the location of the room within its parent building.
/// </summary>
/// <param name="RotationScale">
///     Rotation and scale transformation matrix. Transforms model from origin to the room's final position.
/// </param>
/// <param name="Translation">
///     Translation transformation vector. Transforms after scale transformation model to the room's final position.
/// </param>
public readonly record struct RoomTransformation(mat3 RotationScale, vec3 Translation);

/// <summary>
///     Mesh watertight geometry for a room.
/// </summary>
/// <param name="Vertices">
///     List of vertices.
/// </param>
/// <param name="Indices">
///     List of triangles, each being a sequence of 3 vertex indices.
/// </param>
public readonly record struct RoomMesh(ImmutableArray<vec3> Vertices, ImmutableArray<uint> Indices);
