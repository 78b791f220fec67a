/*
 * Wraps a native vector of RadianceSurface as a managed, list-like collection, forwarding each
 * operation on the handle in swigCPtr through mte_csharpPINVOKE and rethrowing any pending
 * exception after calls that can fail. The indexer and enumerator hand out non-owning wrappers,
 * while CopyTo and ToArray use getitemcopy to produce owning copies. The enumerator walks by index
 * through the indexer and stops if Count changes. Range methods such as GetRange and Repeat return
 * new vectors owned by their wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

public class SurfaceVector : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.cdb.RadianceSurface> {
  /// <summary>
  /// Handle to the native vector, reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native vector; cleared before deletion so it happens
  /// once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SurfaceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SurfaceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller: the flag is cleared before Dispose, so the handle is zeroed
  /// without deleting and the old handle is returned.
  /// </summary>
  internal static HandleRef swigRelease(SurfaceVector obj) {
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

  ~SurfaceVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletion requires both a live handle and ownership; zeroing the handle makes later calls do
  /// nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        mte_csharpPINVOKE.delete_std_SurfaceVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  public SurfaceVector(IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    // The foreach casts each element to RadianceSurface, so an element of another type throws
    // InvalidCastException partway through, after earlier elements were added.
    foreach (ixrarix.mte.cdb.RadianceSurface element in c) {
      this.Add(element);
    }
  }

  public SurfaceVector(IEnumerable<ixrarix.mte.cdb.RadianceSurface> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.cdb.RadianceSurface element in c) {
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

  /// <summary>
  /// getitem returns a non-owning wrapper, and setitem passes the new value's native pointer.
  /// </summary>
  public ixrarix.mte.cdb.RadianceSurface this[int index]  {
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
    set {
      // The negative check comes first so a negative value is never cast to uint; with size 5,
      // setting 3 throws and 8 reserves room for 8.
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

  public void CopyTo(ixrarix.mte.cdb.RadianceSurface[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.cdb.RadianceSurface[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates all arguments before copying anything, so a rejected call leaves the array
  /// untouched.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.cdb.RadianceSurface[] array, int arrayIndex, int count) {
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
    // Example: with Count 4, index 2 and count 3 reach 5 > 4 and throw.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each slot receives an owning copy from getitemcopy, independent of the vector's storage.
    for (int i = 0; i < count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Sized from Count, then filled with owning copies through CopyTo.
  /// </summary>
  public ixrarix.mte.cdb.RadianceSurface[] ToArray() {
    ixrarix.mte.cdb.RadianceSurface[] array = new ixrarix.mte.cdb.RadianceSurface[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<ixrarix.mte.cdb.RadianceSurface> IEnumerable<ixrarix.mte.cdb.RadianceSurface>.GetEnumerator() {
    return new SurfaceVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SurfaceVectorEnumerator(this);
  }

  /// <summary>
  /// Public overload returns the concrete enumerator; the two explicit interface versions build the
  /// same type.
  /// </summary>
  public SurfaceVectorEnumerator GetEnumerator() {
    return new SurfaceVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class SurfaceVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.cdb.RadianceSurface>, IDisposable {
    private SurfaceVector collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public SurfaceVectorEnumerator(SurfaceVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Count at construction, used by MoveNext to detect a size change.
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.cdb.RadianceSurface Current {
      get {
        // Checks run in order: not started, past the end, then no current element after a failed
        // move.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.cdb.RadianceSurface)currentObject;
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
      // Example: with 3 elements, index -1 moves to 0 and index 2 fails since 3 < 3 is false; any
      // change in Count also fails.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so Current is a non-owning wrapper for the element at move
        // time.
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// Position is reset before the size check, so the enumerator restarts even when this throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only resets position; the vector is untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public SurfaceVector() : this(mte_csharpPINVOKE.new_std_SurfaceVector__SWIG_0(), true) {
  }

  public SurfaceVector(SurfaceVector other) : this(mte_csharpPINVOKE.new_std_SurfaceVector__SWIG_1(SurfaceVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_SurfaceVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.cdb.RadianceSurface x) {
    mte_csharpPINVOKE.std_SurfaceVector_Add(swigCPtr, ixrarix.mte.cdb.RadianceSurface.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_SurfaceVector_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_SurfaceVector_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_SurfaceVector_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_SurfaceVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Builds an owned native vector from the given capacity; native failures come back as a pending
  /// exception.
  /// </summary>
  public SurfaceVector(int capacity) : this(mte_csharpPINVOKE.new_std_SurfaceVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private ixrarix.mte.cdb.RadianceSurface getitemcopy(int index) {
    // Owning wrapper: disposing or finalizing it frees this copy only.
    ixrarix.mte.cdb.RadianceSurface ret = new ixrarix.mte.cdb.RadianceSurface(mte_csharpPINVOKE.std_SurfaceVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ixrarix.mte.cdb.RadianceSurface getitem(int index) {
    // Non-owning wrapper: disposing it never frees the element.
    ixrarix.mte.cdb.RadianceSurface ret = new ixrarix.mte.cdb.RadianceSurface(mte_csharpPINVOKE.std_SurfaceVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.cdb.RadianceSurface val) {
    mte_csharpPINVOKE.std_SurfaceVector_setitem(swigCPtr, index, ixrarix.mte.cdb.RadianceSurface.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(SurfaceVector values) {
    // Appends the elements of values; a null values is passed as a zero handle.
    mte_csharpPINVOKE.std_SurfaceVector_AddRange(swigCPtr, SurfaceVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public SurfaceVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SurfaceVector_GetRange(swigCPtr, index, count);
    // A zero native pointer yields null; otherwise the new wrapper owns the returned vector.
    SurfaceVector ret = (cPtr == IntPtr.Zero) ? null : new SurfaceVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.cdb.RadianceSurface x) {
    mte_csharpPINVOKE.std_SurfaceVector_Insert(swigCPtr, index, ixrarix.mte.cdb.RadianceSurface.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, SurfaceVector values) {
    mte_csharpPINVOKE.std_SurfaceVector_InsertRange(swigCPtr, index, SurfaceVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_SurfaceVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_SurfaceVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SurfaceVector Repeat(ixrarix.mte.cdb.RadianceSurface value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SurfaceVector_Repeat(ixrarix.mte.cdb.RadianceSurface.getCPtr(value), count);
    // Same ownership rule as GetRange: null for a zero pointer, else an owned vector holding count
    // entries built from value.
    SurfaceVector ret = (cPtr == IntPtr.Zero) ? null : new SurfaceVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector; unlike the ranged overload, no pending exception is checked
  /// afterwards.
  /// </summary>
  public void Reverse() {
    mte_csharpPINVOKE.std_SurfaceVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_SurfaceVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, SurfaceVector values) {
    // Overwrites elements starting at index with those of values, leaving Count unchanged for
    // valid ranges.
    mte_csharpPINVOKE.std_SurfaceVector_SetRange(swigCPtr, index, SurfaceVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
