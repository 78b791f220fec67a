/*
 * An axis-aligned plane stored as an integer coordinate multiplied by an upscale factor, which
 * maps 3D points to Clipper2 integer 2D points and back. ProjectToPlane drops the axis normal to
 * the plane and multiplies the other two components by the upscale. ProjectToSpace restores the
 * plane coordinate on that axis and divides everything by the upscale, so the two calls invert
 * each other. Opposite directions share one axis, so Left and Right (and the other pairs) project
 * identically.
 */
using Clipper2Lib;

using GlmSharp;

using System;


namespace Eltador.BuildingPerformance.RoomDetection;

using Common;


public readonly struct IntPlane: IEquatable<IntPlane> {
    private readonly Direction _direction;
    private readonly int _coordinateUpscaled;
    private readonly int _upscale;

    public Direction Direction => _direction;
    public IntPlane(Direction direction, double coordinate, int upscale = 2) {
        _direction = direction;
        _upscale = upscale;
        // The coordinate must become an integer after scaling. With upscale 2, a coordinate of 2.5
        // gives 5 and passes the assert, while 2.25 gives 4.5, rounds to 4 and fails it.
        _coordinateUpscaled = (int)Math.Round(coordinate * upscale);
        Contract.Assert(Math.Abs(_coordinateUpscaled - coordinate * upscale) < 1e-6,
            $"Upscaling by {upscale} doesn't make {coordinate} an integer.");
    }

    public dvec3 ProjectToSpaceUnscaled(Point64 p, double customDownscale = 1.0) {
        // The plane's 2D X and Y are placed on the two in-plane axes in the same order that
        // ProjectToPlane reads them. For example, Left/Right puts 2D X into z and 2D Y into y.
        var (a, b, c) = Direction switch {
            Direction.Left or Direction.Right    => ((long)_coordinateUpscaled, p.Y, p.X),
            Direction.Forward or Direction.Backward => (p.X, (long)_coordinateUpscaled, p.Y),
            Direction.Up or Direction.Down       => (p.X, p.Y, (long)_coordinateUpscaled),
            _ => throw new ArgumentOutOfRangeException()
        };
        // The result is still in upscaled units unless the caller supplies a divisor;
        // ProjectToSpace passes the plane's own upscale.
        return new dvec3(a, b, c) / customDownscale;
    }

    public dvec3 ProjectToSpace(Point64 p) {
        return ProjectToSpaceUnscaled(p, _upscale);
    }

    public Point64 ProjectToPlane(dvec3 v) {
        return Direction switch {
            Direction.Left or Direction.Right => new Point64(v.z * _upscale, v.y * _upscale),
            Direction.Forward or Direction.Backward => new Point64(v.x * _upscale, v.z * _upscale),
            Direction.Up or Direction.Down => new Point64(v.x * _upscale, v.y * _upscale),
            _ => throw new ArgumentOutOfRangeException()
        };
    }

    public bool ContainsPoint(dvec3 v) {
        // The product of v and the absolute direction vector is scaled and compared to the stored
        // coordinate with a 1e-6 tolerance. For example, on an Up plane at 2.5 with upscale 2, a
        // point with z = 2.5 gives 5, which matches.
        return Math.Abs(dvec3.Dot(v, (dvec3)ivec3.Abs(Directions.ToVecI(Direction))) * _upscale - _coordinateUpscaled) < 1e-6;
    }

    public override string ToString() {
        return $"IntPlane {{ Direction = {Direction} }}";
    }


    public static bool operator ==(IntPlane left, IntPlane right) {
        return left.Equals(right);
    }

    public static bool operator !=(IntPlane left, IntPlane right) {
        return !(left == right);
    }

    public bool Equals(IntPlane other) {
        // Upscale is part of equality, so the same physical plane built with different upscales
        // compares unequal.
        return _direction == other._direction && _coordinateUpscaled == other._coordinateUpscaled && _upscale == other._upscale;
    }

    public override bool Equals(object? obj) {
        return obj is IntPlane other && Equals(other);
    }

    public override int GetHashCode() {
        return (_direction.GetHashCode() * -1521134295 + _coordinateUpscaled.GetHashCode()) * -1521134295 + _upscale.GetHashCode();
    }
}
