/*
 * Tests whether a triangle and an axis-aligned box overlap by trying separating axes: the triangle
 * is first moved into box-centred coordinates, then thirteen candidate axes are checked in turn,
 * and any axis on which the projections do not meet ends the test with false. The nine cross
 * products of triangle edges with the box axes come first, then the three box face normals, and
 * last the triangle's plane normal. Touching at a boundary counts as overlap.
 */
using GlmSharp;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// Checks an axis-aligned box for overlaps with a triangle
/// </summary>
public static class IntersectionTest
{
    /// <summary>
    /// Check whether an axis-aligned box overlaps with a triangle
    /// </summary>
    public static bool TriBoxOverlap(dvec3 boxCenter, dvec3 boxHalfSize, dvec3 triA, dvec3 triB, dvec3 triC)
    {
        // Putting the box centre at the origin lets every axis test compare the triangle's
        // projection against a symmetric interval -rad to rad.
        var v0 = triA - boxCenter;
        var v1 = triB - boxCenter;
        var v2 = triC - boxCenter;

        var e0 = v1 - v0;
        var e1 = v2 - v1;
        var e2 = v0 - v2;

        // 9 axis checks for every axis of the triangle and the box
        var e0Abs = dvec3.Abs(e0);
        // a and b are components of the edge and fa and fb their absolute values. On the axis e0 ×
        // X, v0 and v1 project to the same value because e0 = v1 - v0, so only v0 and v2 are
        // passed.
        if (!AxisTestX01(v0, v2, boxHalfSize, e0.z, e0.y, e0Abs.z, e0Abs.y)) return false;
        if (!AxisTestY02(v0, v2, boxHalfSize, e0.z, e0.x, e0Abs.z, e0Abs.x)) return false;
        if (!AxisTestZ12(v1, v2, boxHalfSize, e0.y, e0.x, e0Abs.y, e0Abs.x)) return false;

        var e1Abs = dvec3.Abs(e1);
        if (!AxisTestX01(v0, v2, boxHalfSize, e1.z, e1.y, e1Abs.z, e1Abs.y)) return false;
        if (!AxisTestY02(v0, v2, boxHalfSize, e1.z, e1.x, e1Abs.z, e1Abs.x)) return false;
        // On e1 axes, v1 and v2 project alike, so v0 and one of them suffice.
        if (!AxisTestZ0(v0, v1, boxHalfSize, e1.y, e1.x, e1Abs.y, e1Abs.x)) return false;

        var e2Abs = dvec3.Abs(e2);
        // On e2 axes, v0 and v2 project alike, so v0 and v1 are used.
        if (!AxisTestX2(v0, v1, boxHalfSize, e2.z, e2.y, e2Abs.z, e2Abs.y)) return false;
        if (!AxisTestY1(v0, v1, boxHalfSize, e2.z, e2.x, e2Abs.z, e2Abs.x)) return false;
        if (!AxisTestZ12(v1, v2, boxHalfSize, e2.y, e2.x, e2Abs.y, e2Abs.x)) return false;

        // Three checks for the box axes
        double min;
        double max;

        (min, max) = MinMax(v0.x, v1.x, v2.x);
        // Box face test: the triangle's x extent must meet the box's x interval from -half size to
        // +half size.
        if (min > boxHalfSize.x || max < -boxHalfSize.x) return false;

        (min, max) = MinMax(v0.y, v1.y, v2.y);
        if (min > boxHalfSize.y || max < -boxHalfSize.y) return false;
        
        (min, max) = MinMax(v0.z, v1.z, v2.z);
        if (min > boxHalfSize.z || max < -boxHalfSize.z) return false;

        // Last check for the plane of the triangle
        return PlaneBoxOverlap(dvec3.Cross(e0, e1), v0, boxHalfSize);
    }

    private static bool PlaneBoxOverlap(dvec3 normal, dvec3 vert, dvec3 maxBox)
    {
        // For each dimension the box corner farthest against the normal goes into vMin and the one
        // farthest along it into vMax, both taken relative to the triangle vertex.
        var vMin = dvec3.Zero;
        var vMax = dvec3.Zero;
        for (var dim = 0; dim < 3; ++dim)
        {
            var v = vert[dim];
            // Example: normal (0,0,1), vertex z 0.5 and half size 1 give vMin.z -1.5 and vMax.z
            // 0.5, so the dot products are -1.5 and 0.5 and the plane cuts the box.
            if (normal[dim] > 0.0f)
            {
                vMin[dim] = -maxBox[dim] - v;
                vMax[dim] = maxBox[dim] - v;
            }
            else
            {
                vMin[dim] = maxBox[dim] - v;
                vMax[dim] = -maxBox[dim] - v;
            }
        }

        // If even the corner least along the normal lies above the plane, the whole box is on one
        // side.
        if (dvec3.Dot(normal, vMin) > 0.0f) return false;
        if (dvec3.Dot(normal, vMax) >= 0.0f) return true;
        return false;
    }

    private static bool AxisTestX01(dvec3 v0, dvec3 v2, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p0 = a * v0.y - b * v0.z;
        var p2 = a * v2.y - b * v2.z;
        double min, max;
        if (p0 < p2)
        {
            min = p0;
            max = p2;
        }
        else
        {
            min = p2;
            max = p0;
        }

        // rad is the box's half extent projected on the axis, |a|·hy + |b|·hz.
        var rad = fa * boxHalfSize.y + fb * boxHalfSize.z;
        // A projection equal to rad or -rad still counts as overlap.
        return !(min > rad) && !(max < -rad);
    }

    private static bool AxisTestX2(dvec3 v0, dvec3 v1, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p0 = a * v0.y - b * v0.z;
        var p1 = a * v1.y - b * v1.z;
        double min, max;
        if (p0 < p1)
        {
            min = p0;
            max = p1;
        }
        else
        {
            min = p1;
            max = p0;
        }

        var rad = fa * boxHalfSize.y + fb * boxHalfSize.z;
        return min <= rad && max >= -rad;
    }

    private static bool AxisTestY02(dvec3 v0, dvec3 v2, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p0 = -a * v0.x + b * v0.z;
        var p2 = -a * v2.x + b * v2.z;
        double min, max;
        if (p0 < p2)
        {
            min = p0;
            max = p2;
        }
        else
        {
            min = p2;
            max = p0;
        }

        var rad = fa * boxHalfSize.x + fb * boxHalfSize.z;
        return !(min > rad) && !(max < -rad);
    }

    private static bool AxisTestY1(dvec3 v0, dvec3 v1, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p0 = -a * v0.x + b * v0.z;
        var p1 = -a * v1.x + b * v1.z;
        double min, max;
        if (p0 < p1)
        {
            min = p0;
            max = p1;
        }
        else
        {
            min = p1;
            max = p0;
        }

        var rad = fa * boxHalfSize.x + fb * boxHalfSize.z;
        return !(min > rad) && !(max < -rad);
    }

    private static bool AxisTestZ12(dvec3 v1, dvec3 v2, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p1 = a * v1.x - b * v1.y;
        var p2 = a * v2.x - b * v2.y;
        double min, max;
        // The comparison is written the other way round here, but min and max come out the same as
        // in the other helpers.
        if (p2 < p1)
        {
            min = p2;
            max = p1;
        }
        else
        {
            min = p1;
            max = p2;
        }

        var rad = fa * boxHalfSize.x + fb * boxHalfSize.y;
        return !(min > rad) && !(max < -rad);
    }

    private static bool AxisTestZ0(dvec3 v0, dvec3 v1, dvec3 boxHalfSize, double a, double b, double fa, double fb)
    {
        var p0 = a * v0.x - b * v0.y;
        var p1 = a * v1.x - b * v1.y;
        double min, max;
        if (p0 < p1)
        {
            min = p0;
            max = p1;
        }
        else
        {
            min = p1;
            max = p0;
        }

        var rad = fa * boxHalfSize.x + fb * boxHalfSize.y;
        return !(min > rad) && !(max < -rad);
    }

    /// <summary>
    /// Returns the smallest and largest of three values; for example 2, -1, 5 gives (-1, 5).
    /// </summary>
    private static (double min, double max) MinMax(double x0, double x1, double x2)
    {
        var min = x0;
        var max = x0;
        if (x1 < min) min = x1;
        if (x1 > max) max = x1;
        if (x2 < min) min = x2;
        if (x2 > max) max = x2;
        return (min, max);
    }
}
