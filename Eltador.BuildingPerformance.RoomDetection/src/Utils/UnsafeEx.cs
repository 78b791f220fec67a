using System.Runtime.CompilerServices;

namespace Eltador.BuildingPerformance.RoomDetection.Utils;

public static class UnsafeEx
{
    /// <summary>
    /// The <paramref name="index"/>-th <typeparamref name="TElement"/> field of a struct made of such fields only,
    /// e.g. 0, 1, 2 for x, y, z of an ivec3. The index is not checked.
    /// </summary>
    public static ref readonly TElement GetElementRef<TStruct, TElement>(in TStruct value, int index)
        where TStruct : struct
        where TElement : struct =>
        ref Unsafe.Add(ref Unsafe.As<TStruct, TElement>(ref Unsafe.AsRef(in value)), index);
}
