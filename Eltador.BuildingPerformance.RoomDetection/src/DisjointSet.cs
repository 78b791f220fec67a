using System;
using System.Collections.Generic;
using System.Linq;

namespace Eltador.BuildingPerformance.RoomDetection;

/// <summary>
/// An implementation of disjoint set (AKA Union-Find)
/// If an item was never added, it's assumed to belong to a set of its own and will be returned as-is in Find method.
/// </summary>
public class DisjointSet<T> where T : notnull
{
    private readonly Dictionary<T, T> _parent = new();

    public T Find(T x)
    {
        // A missing key or a self-parent both mean x is a root, so unseen items need no
        // registration.
        if (!_parent.TryGetValue(x, out var p) || EqualityComparer<T>.Default.Equals(p, x))
        {
            // first union, or registered root
            return x;
        }

        // Path compression: every node on the path is repointed straight at the root.
        return _parent[x] = Find(p);
    }

    public void EnsureRoot(T newRoot)
    {
        var root = Find(newRoot);
        if (!EqualityComparer<T>.Default.Equals(root, newRoot))
        {
            // The new root becomes its own parent, then the old root points at it,
            // so the set keeps its members but Find now returns newRoot.
            _parent[newRoot] = newRoot;
            _parent[root] = newRoot;
        }
    }

    public void Union(T x, T y)
    {
        var xRoot = Find(x);
        var yRoot = Find(y);

        if (EqualityComparer<T>.Default.Equals(xRoot, yRoot)) return;

        // Roots are registered as self-parents so they appear in GetDisjointSets and Size can
        // count them.
        _parent.TryAdd(xRoot, xRoot);
        _parent.TryAdd(yRoot, yRoot);

        // point yRoot to xRoot if xRoot belongs to a larger tree
        // this ensures that logN height of the tree
        if (Size(xRoot) > Size(yRoot))
        {
            _parent[yRoot] = xRoot;
        }
        else
        {
            _parent[xRoot] = yRoot;
        }
    }

    public IEnumerable<IGrouping<T, T>> GetDisjointSets() => _parent.Keys.GroupBy(Find);
    /// <summary>
    /// Counts entries whose parent is x, including x itself once registered; this walks the whole
    /// dictionary on each call.
    /// </summary>
    private int Size(T x) => _parent.Values.Count(v => EqualityComparer<T>.Default.Equals(v, x));
}

/// <summary>
/// An implementation of disjoint set (AKA Union-Find)
/// </summary>
public class BoundedDisjointSet
{
    /// <summary>
    /// A negative entry marks a root and holds minus the set size; a non-negative entry is the
    /// parent index.
    /// </summary>
    private readonly List<int> _parent = [];

    public int Find(int x)
    {
        // Indices must already exist via EnsureSetSize, otherwise the list indexer throws.
        if (_parent[x] < 0)
        {
            // first union, or registered root
            return x;
        }

        return _parent[x] = Find(_parent[x]);
    }

    public void EnsureRoot(int newRoot)
    {
        var root = Find(newRoot);
        if (root != newRoot)
        {
            _parent[newRoot] = _parent[root];
            _parent[root] = newRoot;
        }
    }

    public void Union(int x, int y)
    {
        var xRoot = Find(x);
        var yRoot = Find(y);

        if (xRoot == yRoot) return;

        // Sizes are negative, so the smaller value is the larger set: -5 <= -2 makes xRoot the
        // root.
        var xSize = _parent[xRoot];
        var ySize = _parent[yRoot];
        // point yRoot to xRoot if xRoot belongs to a larger tree
        // this ensures that logN height of the tree
        if (xSize <= ySize)
        {
            // Sum of two negatives, e.g. -5 + -2 = -7, the merged size.
            _parent[xRoot] = xSize + ySize;
            _parent[yRoot] = xRoot;
        }
        else
        {
            _parent[yRoot] = xSize + ySize;
            _parent[xRoot] = yRoot;
        }
    }

    /// <summary>
    /// Every index up to the current count is grouped, including ones never passed to Union.
    /// </summary>
    public IEnumerable<IGrouping<int, int>> GetDisjointSets() => Enumerable.Range(0, _parent.Count).GroupBy(Find);

    public void EnsureSetSize(int element)
    {
        if (_parent.Count > element) return;
        _parent.EnsureCapacity(element + 1);
        for (var i = _parent.Count; i <= element; i++)
        {
            _parent.Add(-1);
        }
    }
}
