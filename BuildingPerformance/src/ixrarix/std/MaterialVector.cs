/*
 * Exposes a native vector of Material objects, held behind the swigCPtr handle, as a mutable .NET
 * list. Members forward the handle to matching mte_csharpPINVOKE calls, and most then rethrow
 * whatever exception the native side left in SWIGPendingException. Ownership of the native vector
 * follows swigCMemOwn: an owning wrapper deletes it on Dispose or finalization, and swigRelease
 * moves that duty to a caller. Enumeration goes through the nested enumerator, which fetches items
 * by index and ends once the element count differs from the count it saw at creation.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class MaterialVector : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ixrarix.mte.cdb.Material>
 {
  /// <summary>
  /// Adopts a native pointer; cMemoryOwn true makes this wrapper delete it later, as the public
  /// constructors, GetRange and Repeat request.
  /// </summary>
  internal MaterialVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle instead of throwing, so methods taking another vector can pass null
  /// through.
  /// </summary>
  internal static HandleRef getCPtr(MaterialVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership hand-off: the flag is cleared first, so the following Dispose only zeroes this
  /// wrapper's handle and the native vector survives for the caller. It throws when this wrapper
  /// does not own the memory.
  /// </summary>
  internal static HandleRef swigRelease(MaterialVector obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Reached only when Dispose was skipped, since Dispose suppresses finalization.
  /// </summary>
  ~MaterialVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Checking and deleting under one lock means the native delete happens at most once. A wrapper
  /// that never owned the memory just forgets its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_MaterialVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds on an empty owned vector, appending items in enumeration order; an element that is not
  /// a Material fails the foreach cast with InvalidCastException.
  /// </summary>
  public MaterialVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.cdb.Material element in c) {
      this.Add(element);
    }
  }

  public MaterialVector(System.Collections.Generic.IEnumerable<ixrarix.mte.cdb.Material> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.cdb.Material element in c) {
      this.Add(element);
    }
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public ixrarix.mte.cdb.Material this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    // Values below zero or below Count throw; for example, Count 2 with value 1 throws, while 10
    // reserves space for 10 items.
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public bool IsEmpty {
    get {
      return empty();
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(ixrarix.mte.cdb.Material[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.cdb.Material[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All argument checks run before the first write, so a bad range leaves the array unchanged.
  /// With Count 3, index 2 and count 1 fit since 2+1 equals 3, but count 2 fails. Items come from
  /// getitemcopy, so each wrapper owns its native object.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.cdb.Material[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// A zero Count allocates an empty array, and CopyTo then copies nothing.
  /// </summary>
  public ixrarix.mte.cdb.Material[] ToArray() {
    ixrarix.mte.cdb.Material[] array = new ixrarix.mte.cdb.Material[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.cdb.Material> System.Collections.Generic.IEnumerable<ixrarix.mte.cdb.Material>.GetEnumerator() {
    return new MaterialVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new MaterialVectorEnumerator(this);
  }

  /// <summary>
  /// Each enumerator is fresh, so separate loops over the vector keep separate positions.
  /// </summary>
  public MaterialVectorEnumerator GetEnumerator() {
    return new MaterialVectorEnumerator(this);
  }

  public MaterialVector() : this(mte_csharpPINVOKE.new_std_MaterialVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Passes other's handle, which is zero when other is null, and the new wrapper owns the native
  /// vector returned.
  /// </summary>
  public MaterialVector(MaterialVector other) : this(mte_csharpPINVOKE.new_std_MaterialVector__SWIG_1(MaterialVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_MaterialVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes x's native handle, then rethrows any exception pending from native code; the same check
  /// follows each fallible call below.
  /// </summary>
  public void Add(ixrarix.mte.cdb.Material x) {
    mte_csharpPINVOKE.std_MaterialVector_Add(swigCPtr, ixrarix.mte.cdb.Material.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_MaterialVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_MaterialVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_MaterialVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_MaterialVector_reserve(swigCPtr, n);
  }

  public MaterialVector(int capacity) : this(mte_csharpPINVOKE.new_std_MaterialVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership true: disposing the returned Material deletes its native object, which is how
  /// CopyTo's items are produced.
  /// </summary>
  private ixrarix.mte.cdb.Material getitemcopy(int index) {
    ixrarix.mte.cdb.Material ret = new ixrarix.mte.cdb.Material(mte_csharpPINVOKE.std_MaterialVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false: the returned Material never deletes its native object; the indexer getter and
  /// the enumerator return items made this way.
  /// </summary>
  private ixrarix.mte.cdb.Material getitem(int index) {
    ixrarix.mte.cdb.Material ret = new ixrarix.mte.cdb.Material(mte_csharpPINVOKE.std_MaterialVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.cdb.Material val) {
    mte_csharpPINVOKE.std_MaterialVector_setitem(swigCPtr, index, ixrarix.mte.cdb.Material.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MaterialVector values) {
    mte_csharpPINVOKE.std_MaterialVector_AddRange(swigCPtr, MaterialVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MaterialVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_MaterialVector_GetRange(swigCPtr, index, count);
    // A zero result becomes null; otherwise the new vector owns the native memory it was given.
    MaterialVector ret = (cPtr == IntPtr.Zero) ? null : new MaterialVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.cdb.Material x) {
    mte_csharpPINVOKE.std_MaterialVector_Insert(swigCPtr, index, ixrarix.mte.cdb.Material.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MaterialVector values) {
    mte_csharpPINVOKE.std_MaterialVector_InsertRange(swigCPtr, index, MaterialVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_MaterialVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_MaterialVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static MaterialVector Repeat(ixrarix.mte.cdb.Material value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_MaterialVector_Repeat(ixrarix.mte.cdb.Material.getCPtr(value), count);
    // A zero result gives null, and any other result becomes an owning vector.
    MaterialVector ret = (cPtr == IntPtr.Zero) ? null : new MaterialVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_MaterialVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_MaterialVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, MaterialVector values) {
    mte_csharpPINVOKE.std_MaterialVector_SetRange(swigCPtr, index, MaterialVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enumerator that keeps an index and a snapshot of Count and fetches each item through the
  /// indexer.
  /// </summary>
  public sealed class MaterialVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.cdb.Material>
    {
      private MaterialVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public MaterialVectorEnumerator(MaterialVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        // This snapshot is the only change check, so swapping an item in place does not stop
        // enumeration.
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.cdb.Material Current {
        // A failed MoveNext leaves currentIndex where it was and sets currentObject to null; with
        // 1 item, Current after the second MoveNext throws "Collection modified.".
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.cdb.Material)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Both conditions must hold to advance. With a snapshot of 2, a RemoveAt after the first
        // item drops Count to 1, so the next MoveNext returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The position resets even when the count check then throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// The vector is not disposed here; only the position and the current item are cleared.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Zero after Dispose or swigRelease, so later calls hand native code a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set while this wrapper owns the native vector; Dispose and swigRelease clear it.
  /// </summary>
  protected bool swigCMemOwn;
}

} // namespace std
