using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltador.Integration.Extensions;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// A Disjoint Set implements a basic structure to represent disjoint sets of objects. This supports add to and retrieve
/// from sets.
/// </summary>
public class DisjointSet<T> where T : IEquatable<T>
{
    // For each index corresponds to the parent of some disjoint set
    private readonly Dictionary<T, T> _parent = [];

    // For each index corresponds to the size of that disjoint set
    private readonly Dictionary<T, int> _size = [];

    /// <summary>
    /// Returns the closest parent of the object provided.
    /// </summary>
    /// <param name="x">Object representation to search</param>
    /// <returns>Parent of that disjoint set</returns>
    public T Find(T x)
    {
        // A value not yet added is its own root, and no entry is created for it.
        ref var value = ref CollectionsMarshal.GetValueRefOrNullRef(_parent, x);
        if (Unsafe.IsNullRef(ref value))
            return x;

        // Search for the root recursively
        if (!value.Equals(x))
            value = Find(value);
        // Assigning through the ref points every visited node straight at the root (path
        // compression).
        return value;
    }

    private T FindOrAdd(T x)
    {
        // If not found, add to the set and set root to that index
        ref var value = ref CollectionsMarshal.GetValueRefOrAddDefault(_parent, x, out var exists);
        if (!exists)
        {
            value = x;
            // Size is tracked for roots only. Non-root entries keep stale sizes that are never
            // read.
            _size[x] = 1;
        }
        // Search for the root recursively
        else if (!value.Equals(x))
        {
            value = Find(value);
        }

        return value;
    }

    /// <summary>
    /// Merges the disjoint sets that contain x and y to a single disjoint set.
    /// </summary>
    /// <param name="x">First object representation to union</param>
    /// <param name="y">Second object representation to union</param>
    public void Union(T x, T y)
    {
        // Search for the roots of both x and y to see if they are both roots
        var parentX = FindOrAdd(x);
        var parentY = FindOrAdd(y);

        // Both values are already in the same set, so nothing changes.
        if (parentX.Equals(parentY)) return;

        // If x set is bigger than the y we add y to that set
        ref var valueX = ref CollectionsMarshal.GetValueRefOrNullRef(_size, parentX);
        ref var valueY = ref CollectionsMarshal.GetValueRefOrNullRef(_size, parentY);
        // Union by size: the smaller tree hangs under the larger one. On a tie, x's root wins.
        if (valueX >= valueY)
        {
            // x becomes the root of y and accumilates the value
            _parent[parentY] = parentX;
            valueX += valueY;
        }
        // else the y set must be bigger
        else
        {
            // y becomes the root of x and accumilates the value
            _parent[parentX] = parentY;
            valueY += valueX;
        }
    }

    public IEnumerable<IGrouping<T, T>> GetDisjointSets()
    {
        // Only values that have been through Union appear. Each group's key is its root.
        return _parent.Keys.GroupBy(Find);
    }
}
