/*
 * Builds the boundary shell of a volume of half-unit cells and merges its faces into rectangles.
 * Callers add cells with AddSurface or AddSurfaceWithOpenings, mark outside cells with
 * AddExterior, then call Commit. Each of the three bit buffers holds six blocks, one per face
 * direction. Within a block there is one bit per cell, laid out by that direction's Layout as
 * layers along its up axis, rows along forward and 64-cell words along right. Toggle cancels faces
 * shared by two added cells so only boundary faces remain; Commit then scans each layer greedily,
 * growing runs right and then forward, clearing what it takes and emitting a Path64 rectangle with
 * its area per IntPlane.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using System.Runtime.CompilerServices;

using Clipper2Lib;
using GlmSharp;

using Eltador.BuildingPerformance.RoomDetection.Common;
using Eltador.BuildingPerformance.RoomDetection.Utils;
using Eltador.BuildingPerformance.RoomDetection.Walls;
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance.RoomDetection.Shells;

public class ShellBuilder
{
    /// <summary>
    /// Area of one cell face: coordinates halve cell indices, so a cell is 0.5 by 0.5.
    /// </summary>
    private const double TileArea = 0.25;
    private const int DirectionCount = 6;
    /// <summary>
    /// Each ulong holds 64 cells along the right axis: index &gt;&gt; 6 picks the word, index &amp;
    /// 63 the bit.
    /// </summary>
    private const int OffsetBitShift = 6;
    private const int OffsetBitMask = 0b111111;
    /// <summary>
    /// ExtractShellQuads skips two cells at each grid edge; the exterior plane is also read two
    /// layers away, so up ± 2 stays inside the direction's block.
    /// </summary>
    private const int InsetCount = 2;

    /// <summary>
    /// One bit per cell per direction, in the block order set by each Layout's DirectionMaskStart.
    /// </summary>
    private readonly ulong[] _surfaceMasks;
    private readonly ulong[] _openingMasks;
    /// <summary>
    /// Set by AddExterior at the same cell in every direction block; only read afterwards, never
    /// cleared.
    /// </summary>
    private readonly ulong[] _exteriorMasks;

    private readonly Directional<Layout> _layouts;

    /// <summary>
    /// Every axis is rounded up to a multiple of 64 so each row fills whole ulongs, e.g. bounds
    /// (100, 50, 10) become (128, 64, 64): 524288 cells, 8192 ulongs per direction, 49152 per
    /// buffer. The product of the sizes must fit in an int.
    /// </summary>
    public ShellBuilder(ivec3 bounds)
    {
        // Preallocate all the i64 buffers
        ivec3 size = new (NormalizeSize(bounds.x),
                          NormalizeSize(bounds.y),
                          NormalizeSize(bounds.z));
        _surfaceMasks = new ulong[DirectionCount * ((size.x * size.y * size.z) >> OffsetBitShift)];
        _openingMasks = new ulong[DirectionCount * ((size.x * size.y * size.z) >> OffsetBitShift)];
        _exteriorMasks = new ulong[DirectionCount * ((size.x * size.y * size.z) >> OffsetBitShift)];

        // Arguments after the direction are the right, up and forward axes. Layers stack along X
        // for Left/Right, Y for Forward/Backward and Z for Up/Down. Each opposite pair shares one
        // mapping, so a face and its facing face sit at the same place within their blocks.
        _layouts = new Directional<Layout>
        {
            Left = new Layout(size, Direction.Left, Axis.Z, Axis.X, Axis.Y),
            Right = new Layout(size, Direction.Right, Axis.Z, Axis.X, Axis.Y),

            Forward = new Layout(size, Direction.Forward, Axis.X, Axis.Y, Axis.Z),
            Backward = new Layout(size, Direction.Backward, Axis.X, Axis.Y, Axis.Z),

            Up = new Layout(size, Direction.Up, Axis.X, Axis.Z, Axis.Y),
            Down = new Layout(size, Direction.Down, Axis.X, Axis.Z, Axis.Y)
        };
    }

    /// <summary>
    /// Adds a cell to the shell's volume: each of its faces is set unless the neighbour on that side is already in,
    /// in which case the neighbour's facing face is cleared, so only the faces on the volume's boundary stay set.
    /// </summary>
    public void AddSurface(ivec3 cell) => Toggle(_surfaceMasks, cell, (DirectionMask)((1 << DirectionCount) - 1));

    /// <summary>
    /// Adds a cell like <see cref="AddSurface"/>; the faces in <paramref name="openings"/> are also tracked as
    /// opening faces (kept by <see cref="Commit"/> only where they lie on the boundary).
    /// </summary>
    public void AddSurfaceWithOpenings(ivec3 cell, DirectionMask openings)
    {
        // Opening bits are toggled on their own, so an opening face shared by two added cells
        // cancels just as the surface face does.
        AddSurface(cell);
        Toggle(_openingMasks, cell, openings);
    }

    /// <summary>
    /// Marks a cell as outside; a face counts as external where the cell two steps beyond it is outside.
    /// </summary>
    public void AddExterior(ivec3 cell)
    {
        // A plain OR, so marking a cell twice changes nothing further.
        for (var direction = 0; direction < DirectionCount; direction++)
        {
            var (index, offset) = _layouts[direction].GetMaskIndex(cell);
            _exteriorMasks[index] |= 1ul << offset;
        }
    }

    /// <summary>
    /// Merges the boundary faces of each layer into rectangles; the builder's masks are used up.
    /// </summary>
    public ShellBuilderResult Commit()
    {
        // Openings whose surface face was cancelled lie inside the volume and are dropped here,
        // before the surface masks are consumed below.
        for (var i = 0; i < _openingMasks.Length; i++)
        {
            _openingMasks[i] &= _surfaceMasks[i];
        }

        var surfaces = new Dictionary<IntPlane, List<ShellQuad>>();
        var openings = new Dictionary<IntPlane, List<ShellQuad>>();
        for (var direction = 0; direction < DirectionCount; direction++)
        {
            // Surfaces and openings read the same exterior masks. Each call clears the bits it
            // merges, so a second Commit would no longer find those faces.
            ExtractShellQuads(surfaces, _surfaceMasks, _exteriorMasks, _layouts[direction]);
            ExtractShellQuads(openings, _openingMasks, _exteriorMasks, _layouts[direction]);
        }

        return new ShellBuilderResult(surfaces, openings);
    }

    /// <summary>
    /// Only directions whose bit is set in directions are touched; bit i matches _layouts[i].
    /// </summary>
    private void Toggle(ulong[] masks, in ivec3 cell, DirectionMask directions)
    {
        for (var direction = 0; direction < DirectionCount; direction++)
        {
            if (((int)directions & (1 << direction)) == 0)
            {
                continue;
            }

            ref readonly var layout = ref _layouts[direction];
            var (index, offset) = layout.GetMaskIndex(cell);
            // The facing index shifts this index by OcclusionMaskStart - DirectionMaskStart: one
            // block over and one plane back, which is the paired direction's bit of the
            // neighbouring layer.
            var bit = 1ul << offset;
            // The neighbour's facing face is the same face seen from the other side.
            ref var facing = ref masks[index - layout.DirectionMaskStart + layout.OcclusionMaskStart];
            // If the neighbour already holds this face, it lies inside the volume: clear it and
            // set nothing; otherwise this cell's face is a new boundary face.
            if ((facing & bit) != 0)
            {
                facing &= ~bit;
            }
            else
            {
                masks[index] |= bit;
            }
        }
    }

    /// <summary>
    /// Returns the last row at or after forwardStart in which every bit rightStart..rightEnd is
    /// set, or -1 if every row to the plane's end is full. Row forwardStart is taken as full from
    /// GrowRight, so checking starts at the next row.
    /// </summary>
    private static int GrowForward(ReadOnlySpan<ulong> plane, int rightStart, int rightEnd, int forwardStart, int strideMaskCount)
    {
        int rStartMaskOffset = rightStart & OffsetBitMask;
        int rEndMaskOffset = Math.Min(rightEnd, rightStart | OffsetBitMask);
        int rMaskIndex = rightStart >> OffsetBitShift;
        // C# masks a ulong shift count to its low six bits, so the absolute indices act as
        // offsets. The split << x << 1 yields 0 when the end offset is 63, where one shift by 64
        // would not. E.g. rightStart 60, rightEnd 130 gives bits 60–63 of word 0.
        ulong rMask = ulong.MaxValue << rEndMaskOffset << 1 ^ ulong.MaxValue << rStartMaskOffset;

        int lStartMaskOffset = Math.Max(rightStart, rightEnd & ~OffsetBitMask);
        int lEndMaskOffset = rightEnd;
        int lMaskIndex = rightEnd >> OffsetBitShift;
        // Covers the last word up to rightEnd's offset; for 60..130 that is bits 0–2 of word 2,
        // with word 1 required full. When both ends share a word, this mask goes unused.
        ulong lMask = ulong.MaxValue << lEndMaskOffset << 1 ^ ulong.MaxValue << lStartMaskOffset;

        for (int forward = (forwardStart + 1) * strideMaskCount; forward < plane.Length; forward += strideMaskCount)
        {
            var stride = plane.Slice(forward, strideMaskCount);
            if ((stride[rMaskIndex] & rMask) != rMask)
            {
                // Row forward is not full, so the previous row is the last full one.
                return (forward / strideMaskCount) - 1;
            }

            for (int j = rMaskIndex + 1; j < lMaskIndex; j++)
            {
                if (stride[j] != ulong.MaxValue)
                {
                    return (forward / strideMaskCount) - 1;
                }
            }

            if ((rMaskIndex != lMaskIndex) && (stride[lMaskIndex] & lMask) != lMask)
            {
                return (forward / strideMaskCount) - 1;
            }
        }

        return -1;
    }

    /// <summary>
    /// Clears the rectangle by XOR, which removes it only because GrowRight and GrowForward found
    /// every bit in it set. Returns its cell count, e.g. 3 columns by 4 rows gives 12.
    /// </summary>
    private static int ClearDenseArea(Span<ulong> plane, int rightStart, int rightEnd, int forwardStart, int forwardEnd, int strideMaskCount)
    {
        int rStartMaskOffset = rightStart & OffsetBitMask;
        int rEndMaskOffset = Math.Min(rightEnd, rightStart | OffsetBitMask);
        int rMaskIndex = rightStart >> OffsetBitShift;
        ulong rMask = ulong.MaxValue << rEndMaskOffset << 1 ^ ulong.MaxValue << rStartMaskOffset;

        int lStartMaskOffset = Math.Max(rightStart, rightEnd & ~OffsetBitMask);
        int lEndMaskOffset = rightEnd;
        int lMaskIndex = rightEnd >> OffsetBitShift;
        ulong lMask = ulong.MaxValue << lEndMaskOffset << 1 ^ ulong.MaxValue << lStartMaskOffset;

        int forwardStartMaskIndex = forwardStart * strideMaskCount;
        int forwardEndMaskIndex = (forwardEnd + 1) * strideMaskCount;
        for (; forwardStartMaskIndex < forwardEndMaskIndex; forwardStartMaskIndex += strideMaskCount)
        {
            var stride = plane.Slice(forwardStartMaskIndex, strideMaskCount);

            stride[rMaskIndex] ^= rMask;
            for (int j = rMaskIndex + 1; j < lMaskIndex; j++)
            {
                stride[j] = 0ul;
            }

            if (rMaskIndex != lMaskIndex)
            {
                stride[lMaskIndex] ^= lMask;
            }
        }

        return (rightEnd - rightStart + 1) * (forwardEnd - forwardStart + 1);
    }

    /// <summary>
    /// Counts set bits in the same rectangle without changing them; the masks are built as in
    /// GrowForward.
    /// </summary>
    private static int CountSparseArea(ReadOnlySpan<ulong> plane, int rightStart, int rightEnd, int forwardStart, int forwardEnd, int strideMaskCount)
    {
        int rStartMaskOffset = rightStart & OffsetBitMask;
        int rEndMaskOffset = Math.Min(rightEnd, rightStart | OffsetBitMask);
        int rMaskIndex = rightStart >> OffsetBitShift;
        ulong rMask = ulong.MaxValue << rEndMaskOffset << 1 ^ ulong.MaxValue << rStartMaskOffset;

        int lStartMaskOffset = Math.Max(rightStart, rightEnd & ~OffsetBitMask);
        int lEndMaskOffset = rightEnd;
        int lMaskIndex = rightEnd >> OffsetBitShift;
        ulong lMask = ulong.MaxValue << lEndMaskOffset << 1 ^ ulong.MaxValue << lStartMaskOffset;

        int forwardStartMaskIndex = forwardStart * strideMaskCount;
        int forwardEndMaskIndex = (forwardEnd + 1) * strideMaskCount;
        int area = 0;
        for (; forwardStartMaskIndex < forwardEndMaskIndex; forwardStartMaskIndex += strideMaskCount)
        {
            var stride = plane.Slice(forwardStartMaskIndex, strideMaskCount);

            var first = stride[rMaskIndex] & rMask;
            area += BitOperations.PopCount(first);

            for (int j = rMaskIndex + 1; j < lMaskIndex; j++)
            {
                area += BitOperations.PopCount(stride[j]);
            }

            if (rMaskIndex != lMaskIndex)
            {
                var last = stride[lMaskIndex] & lMask;
                area += BitOperations.PopCount(last);
            }
        }

        return area;
    }

    /// <summary>
    /// Returns the index of the first set bit at or after rightStart in the row, or -1. E.g. a row
    /// with bits 5..9 set and rightStart 0 returns 5.
    /// </summary>
    private static int SeekRight(ReadOnlySpan<ulong> stride, int rightStart)
    {
        int i = rightStart >> OffsetBitShift;
        var mask = stride[i] >> (rightStart & OffsetBitMask);
        if (mask != 0ul)
        {
            return rightStart + BitOperations.TrailingZeroCount(mask);
        }

        for (++i; i < stride.Length; ++i)
        {
            mask = stride[i];
            if (mask != 0ul)
            {
                return (i << OffsetBitShift) + BitOperations.TrailingZeroCount(mask);
            }
        }

        return -1;
    }

    /// <summary>
    /// Returns the index of the last bit in the run of set bits starting at rightStart, which must
    /// be set; returns -1 if the run reaches the row's end.
    /// </summary>
    private static int GrowRight(ReadOnlySpan<ulong> stride, int rightStart)
    {
        int i = rightStart >> OffsetBitShift;
        var mask = stride[i] >> (rightStart & OffsetBitMask);
        if (mask != 0ul)
        {
            // Trailing zeros of the inverted word give the run length; for bits 5..9 and
            // rightStart 5 that is 5, so the result is 9.
            rightStart += BitOperations.TrailingZeroCount(~mask) - 1;
            // A run ending on bit 63 may carry on into the next word, so the scan continues there.
            if ((rightStart & OffsetBitMask) != OffsetBitMask)
            {
                return rightStart;
            }
        }

        for (++i; i < stride.Length; ++i)
        {
            mask = stride[i];
            if (mask != ulong.MaxValue)
            {
                // If the next word starts with a zero, this yields the last bit of the previous
                // word.
                return (i << OffsetBitShift) + BitOperations.TrailingZeroCount(~mask) - 1;
            }
        }

        return -1;
    }

    /// <summary>
    /// Cell edge indices become coordinates by halving them and scaling by
    /// Surface.PrecisionUpscale. Front directions list the corners in one turning order and the
    /// others in the reverse, so opposite faces wind oppositely.
    /// </summary>
    private static Path64 CreatePath64(Direction directionIndex, int rightStart, int rightEnd, int forwardStart, int forwardEnd)
    {
        var isFront =
               directionIndex == Direction.Left
            || directionIndex == Direction.Forward
            || directionIndex == Direction.Up;
        var points = isFront
                   ? new[] { new Point64(rightStart * Surface.PrecisionUpscale / 2.0, forwardStart * Surface.PrecisionUpscale / 2.0), new Point64(rightEnd * Surface.PrecisionUpscale / 2.0, forwardStart * Surface.PrecisionUpscale / 2.0), new Point64(rightEnd * Surface.PrecisionUpscale / 2.0, forwardEnd * Surface.PrecisionUpscale / 2.0), new Point64(rightStart * Surface.PrecisionUpscale / 2.0, forwardEnd * Surface.PrecisionUpscale / 2.0) }
                   : new[] { new Point64(rightStart * Surface.PrecisionUpscale / 2.0, forwardStart * Surface.PrecisionUpscale / 2.0), new Point64(rightStart * Surface.PrecisionUpscale / 2.0, forwardEnd * Surface.PrecisionUpscale / 2.0), new Point64(rightEnd * Surface.PrecisionUpscale / 2.0, forwardEnd * Surface.PrecisionUpscale / 2.0), new Point64(rightEnd * Surface.PrecisionUpscale / 2.0, forwardStart * Surface.PrecisionUpscale / 2.0) };
        return new Path64(points);
    }

    /// <summary>
    /// Rounds up to a multiple of 64: 100 → 128, 64 → 64.
    /// </summary>
    private static int NormalizeSize(int size) => (size + OffsetBitMask) & ~OffsetBitMask;

    /// <summary>
    /// Scans each layer row by row: seek the next set bit, grow the run right, grow it forward over
    /// full rows, then clear that rectangle and record it.
    /// </summary>
    private static void ExtractShellQuads(Dictionary<IntPlane, List<ShellQuad>> shellLayers, Span<ulong> masks, Span<ulong> exterior, in Layout layout)
    {
        var rMaxIndex = layout.SizeRight - InsetCount;
        var fMaxIndex = layout.SizeForward - InsetCount;
        var uMaxIndex = layout.SizeUp - InsetCount;
        var strideMaskCount = layout.StrideMaskCount;
        var planeMaskCount = layout.PlaneMaskCount;
        var baseDirectionOffset = layout.DirectionMaskStart;
        var baseExteriorOffset = layout.ExteriorMaskStart;
        var direction = layout.Direction;
        // Front faces lie on a cell's lower edge and the others on its upper edge. For layer 4,
        // the plane position is 4/2 = 2.0 for a front direction and 5/2 = 2.5 otherwise.
        var front = direction == Direction.Left || direction == Direction.Forward || direction == Direction.Up ? 1 : 2;
        for (int up = InsetCount; up < uMaxIndex; ++up)
        {
            var intPlane = new IntPlane(direction, (up + front - 1) / 2.0, Surface.PrecisionUpscale);
            var plane = masks.Slice(baseDirectionOffset + (up * planeMaskCount), planeMaskCount);
            // ExteriorMaskStart puts this plane two layers away, on the same side as the facing
            // neighbour.
            var planeExterior = exterior.Slice(baseExteriorOffset + (up * planeMaskCount), planeMaskCount);
            for (int right = InsetCount, forward = InsetCount; forward < fMaxIndex; )
            {
                var r = SeekRight(plane.Slice(forward * strideMaskCount, strideMaskCount), right);
                if (r < 0)
                {
                    right = InsetCount;
                    ++forward;
                    continue;
                }

                var rEnd = GrowRight(plane.Slice(forward * strideMaskCount, strideMaskCount), r);
                if (rEnd < 0)
                {
                    // A run reaching the row's end is cut at rMaxIndex.
                    rEnd = rMaxIndex;
                }

                var f = forward;
                var fEnd = GrowForward(plane, r, rEnd, f, strideMaskCount);
                if (fEnd < 0)
                {
                    // Rows full to the plane's end are cut at fMaxIndex.
                    fEnd = fMaxIndex;
                }

                bool exists = false;
                // Quads with equal IntPlane keys share one list, created on first use.
                ref var shellQuads = ref shellLayers.GetValueRefOrAddDefault(intPlane, ref exists);
                if (!exists)
                {
                    shellQuads = [];
                }

                // End indices go one past the last cell so the path runs along the cells' outer
                // edges.
                Path64 path = CreatePath64(direction, r, rEnd + 1, f, fEnd + 1);
                int surfaceArea = ClearDenseArea(plane, r, rEnd, f, fEnd, strideMaskCount);
                // Counts the rectangle's cells whose exterior bit two layers out is set.
                int openingArea = CountSparseArea(planeExterior, r, rEnd, f, fEnd, strideMaskCount);

                // Cell counts become areas at 0.25 each: 12 cells give 3.0.
                SurfaceArea area = new SurfaceArea(surfaceArea * TileArea, openingArea * TileArea);
                shellQuads.Add(new ShellQuad(path, area));

                // Scanning resumes just after the rectangle in the same row; its cleared bits keep
                // later rows from emitting it again.
                right = rEnd + 1;
                if (right >= rMaxIndex)
                {
                    right = InsetCount;
                    ++forward;
                }
            }
        }
    }

    /// <summary>
    /// Fixes, for one direction, how cell axes map to right, forward and up, and where that
    /// direction's block, its paired block and its exterior plane start in the shared buffers.
    /// </summary>
    private readonly record struct Layout
    {
        private readonly Direction _direction;
        private readonly Direction _occlusionDirection;
        private readonly int _sizeRight;
        private readonly int _axisRight;
        private readonly int _sizeForward;
        private readonly int _axisForward;
        private readonly int _sizeUp;
        private readonly int _axisUp;
        private readonly int _strideMaskCount;
        private readonly int _planeMaskCount;
        private readonly int _cubeMaskCount;
        private readonly int _directionMaskStart;
        private readonly int _occlusionMaskStart;
        private readonly int _exteriorMaskStart;

        public Layout(in ivec3 size, Direction direction, Axis axisRight, Axis axisUp, Axis axisForward)
        {
            _axisRight = (int)axisRight;
            _axisForward = (int)axisForward;
            _axisUp = (int)axisUp;
            _sizeRight = UnsafeEx.GetElementRef<ivec3, int>(in size, (int)axisRight);
            _sizeForward = UnsafeEx.GetElementRef<ivec3, int>(in size, (int)axisForward);
            _sizeUp = UnsafeEx.GetElementRef<ivec3, int>(in size, (int)axisUp);
            // SizeRight is a multiple of 64, so this division is exact.
            _strideMaskCount = SizeRight >> OffsetBitShift;
            _planeMaskCount = SizeForward * StrideMaskCount;
            _cubeMaskCount = SizeUp * PlaneMaskCount;
            _direction = direction;
            _directionMaskStart = (int)Direction * CubeMaskCount;
            // Directions sharing no bit with Direction.Right get +1 and pair with the next
            // Direction value; the others get -1 and pair with the previous one.
            var directionSign = (Direction & Direction.Right) == 0 ? +1 : -1;
            // One block minus one plane: +1 puts the facing face in the next block one layer
            // lower, and -1 puts it in the previous block one layer higher.
            var occlusionOffset = directionSign * (CubeMaskCount - _planeMaskCount);
            _occlusionDirection = (Direction)((int)Direction + directionSign);
            _occlusionMaskStart = DirectionMaskStart + occlusionOffset;
            // Exterior bits for this direction are read two layers toward the facing side;
            // InsetCount keeps that inside the block.
            _exteriorMaskStart = DirectionMaskStart - (PlaneMaskCount * directionSign * 2);
        }

        public Direction Direction => _direction;
        public Direction OcclusionDirection => _occlusionDirection;

        public int SizeRight => _sizeRight;
        public int AxisRight => _axisRight;

        public int SizeForward => _sizeForward;
        public int AxisForward => _axisForward;

        public int SizeUp => _sizeUp;
        public int AxisUp => _axisUp;

        public int StrideMaskCount => _strideMaskCount;

        public int PlaneMaskCount => _planeMaskCount;

        public int CubeMaskCount => _cubeMaskCount;

        public int DirectionMaskStart => _directionMaskStart;
        public int OcclusionMaskStart => _occlusionMaskStart;
        public int ExteriorMaskStart => _exteriorMaskStart;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public (int index, int offset) GetMaskIndex(in ivec3 offset)
        {
            var x = UnsafeEx.GetElementRef<ivec3, int>(in offset, AxisRight);
            var y = UnsafeEx.GetElementRef<ivec3, int>(in offset, AxisForward);
            var z = UnsafeEx.GetElementRef<ivec3, int>(in offset, AxisUp);
            // E.g. with SizeRight 128 (two words per row), right 70, forward 3, up 1 gives
            // DirectionMaskStart + PlaneMaskCount + 6 + 1 and bit 6.
            var maskIndex = DirectionMaskStart + (z * PlaneMaskCount) + (y * StrideMaskCount) + (x >> OffsetBitShift);
            var maskOffset = x & OffsetBitMask;
            return (maskIndex, maskOffset);
        }
    }
}

/// <summary>
/// Quads from Commit, keyed by plane: boundary faces in Surfaces, and opening faces still on the
/// boundary in Openings.
/// </summary>
public readonly record struct ShellBuilderResult(Dictionary<IntPlane, List<ShellQuad>> Surfaces, Dictionary<IntPlane, List<ShellQuad>> Openings);

/// <summary>
/// One merged rectangle, with its cell-face area and the exterior-marked area counted by
/// CountSparseArea.
/// </summary>
public readonly record struct ShellQuad(Path64 Points, SurfaceArea Area);
