/*
 * Presents a native vector of Filter objects, driven through mte_csharpPINVOKE calls, as a managed
 * collection with list-style members. The wrapper keeps a handle to the native vector and an
 * ownership flag. Only an owning wrapper deletes the vector on Dispose or finalization, and
 * swigRelease moves that duty to the caller. Element access, insertion, removal and range
 * operations forward to native calls, and most of them rethrow any native error left in the
 * pending-exception slot. Enumeration goes index by index through the indexer and ends as soon as
 * the element count differs from the count taken when enumeration began.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace ixrarix.std {
using ixrarix.mte.scenarios;

public class ScenarioFilterVector : IDisposable, IEnumerable, IEnumerable<Filter> {
  /// <summary>
  /// Native vector handle. HandleRef keeps this wrapper alive while a native call that receives it
  /// is still running, so finalization cannot delete the vector in the middle of a call. It is
  /// replaced by a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper is responsible for deleting the native vector. Clearing it first is what
  /// lets swigRelease dispose without deleting.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer returned from native code; cMemoryOwn true makes this wrapper delete it later,
  /// which is how GetRange and Repeat hand back their results.
  /// </summary>
  internal ScenarioFilterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Handle for native calls; passing null produces a zero handle rather than a
  /// NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(ScenarioFilterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives the native vector to the caller: it saves the handle, drops ownership, then disposes,
  /// which zeroes the handle but skips the delete. Calling it on a wrapper that does not own its
  /// vector throws ApplicationException, and null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ScenarioFilterVector obj) {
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

  ~ScenarioFilterVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this instance keeps an explicit Dispose and the finalizer from both deleting. The
  /// zero-handle check makes second and later calls do nothing. A non-owning wrapper only forgets
  /// its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_ScenarioFilterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an empty owned vector, then adds each item in order. Items are cast to Filter by the
  /// foreach, so an item of another type throws InvalidCastException midway.
  /// </summary>
  public ScenarioFilterVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Filter element in c) {
      this.Add(element);
    }
  }

  public ScenarioFilterVector(IEnumerable<Filter> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Filter element in c) {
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
  /// Reading goes through getitem, whose Filter is created with false as its ownership argument, so
  /// it points into this vector rather than holding its own copy. Writing hands the value's handle
  /// to the native setitem. An out-of-range index is reported through the rethrown pending
  /// exception.
  /// </summary>
  public Filter this[int index]  {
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
    // The value must be at least zero and no smaller than the current size; the negative check
    // runs first, so the uint cast never sees a negative value. With 5 elements, 3 throws and 8
    // reserves room for 8.
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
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

  public void CopyTo(Filter[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Filter[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every check runs before the first element is copied, so a failed check leaves the array
  /// unchanged. For example, with Count 4, index 1 and count 4, index+count is 5 &gt; 4, which
  /// throws. Each element comes from getitemcopy, whose wrapper gets true as the ownership
  /// argument.
  /// </summary>
  public void CopyTo(int index, Filter[] array, int arrayIndex, int count)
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
  /// Allocates from Count, then copies everything through CopyTo, which checks bounds against Count
  /// again.
  /// </summary>
  public Filter[] ToArray() {
    Filter[] array = new Filter[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<Filter> IEnumerable<Filter>.GetEnumerator() {
    return new ScenarioFilterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new ScenarioFilterVectorEnumerator(this);
  }

  /// <summary>
  /// The public method foreach binds to; both interface implementations return the same concrete
  /// enumerator.
  /// </summary>
  public ScenarioFilterVectorEnumerator GetEnumerator() {
    return new ScenarioFilterVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ScenarioFilterVectorEnumerator : IEnumerator, IEnumerator<Filter>, IDisposable {
    private ScenarioFilterVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element at currentIndex, or null before enumeration starts, after MoveNext fails,
    /// and after Reset or Dispose. Current reports null as "Collection modified."
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken when the enumerator is created; it is never refreshed, so a later size change is
    /// permanent as far as this enumerator is concerned.
    /// </summary>
    private int currentSize;

    public ScenarioFilterVectorEnumerator(ScenarioFilterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public Filter Current {
      // Checks, in order: not yet started, index past the recorded size, then no current element.
      // For example, with 2 elements, if a RemoveAt follows the first MoveNext, the next MoveNext
      // returns false and nulls currentObject, so Current throws "Collection modified."
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (Filter)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe IEnumerator.MoveNext
    public bool MoveNext() {
      // Reads the live Count on each step; MoveNext advances only while the next index is in range
      // and the size still matches the recorded one. Each element read creates a wrapper through
      // the indexer.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator.Reset
    public void Reset() {
      // Goes back to the start before checking the size, so even when it throws, the position is
      // reset. If the size changed, MoveNext keeps returning false.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public ScenarioFilterVector() : this(mte_csharpPINVOKE.new_std_ScenarioFilterVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of other and owns it; a null other passes a zero handle to native code. A
  /// recorded native error is rethrown once the wrapper is set up.
  /// </summary>
  public ScenarioFilterVector(ScenarioFilterVector other) : this(mte_csharpPINVOKE.new_std_ScenarioFilterVector__SWIG_1(ScenarioFilterVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ScenarioFilterVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Appends the Filter's handle in native code, then rethrows any pending native error; most later
  /// members follow this pattern.
  /// </summary>
  public void Add(Filter x) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_Add(swigCPtr, Filter.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_ScenarioFilterVector_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_ScenarioFilterVector_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_ScenarioFilterVector_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Creates an owned native vector from capacity, and rethrows a native error such as one raised
  /// for an unacceptable capacity.
  /// </summary>
  public ScenarioFilterVector(int capacity) : this(mte_csharpPINVOKE.new_std_ScenarioFilterVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private Filter getitemcopy(int index) {
    Filter ret = new Filter(mte_csharpPINVOKE.std_ScenarioFilterVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Filter getitem(int index) {
    Filter ret = new Filter(mte_csharpPINVOKE.std_ScenarioFilterVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Filter val) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_setitem(swigCPtr, index, Filter.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ScenarioFilterVector values) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_AddRange(swigCPtr, ScenarioFilterVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Yields a new owned vector holding the requested slice, or null when native code gives back a
  /// zero pointer; the pending-exception check follows wrapper creation.
  /// </summary>
  public ScenarioFilterVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ScenarioFilterVector_GetRange(swigCPtr, index, count);
    ScenarioFilterVector ret = (cPtr == IntPtr.Zero) ? null : new ScenarioFilterVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Filter x) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_Insert(swigCPtr, index, Filter.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ScenarioFilterVector values) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_InsertRange(swigCPtr, index, ScenarioFilterVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory: the result holds count entries of value and is owned by the returned wrapper;
  /// a zero pointer gives null.
  /// </summary>
  public static ScenarioFilterVector Repeat(Filter value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ScenarioFilterVector_Repeat(Filter.getCPtr(value), count);
    ScenarioFilterVector ret = (cPtr == IntPtr.Zero) ? null : new ScenarioFilterVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clear and this overload return without checking for a pending native exception, unlike the
  /// other mutators.
  /// </summary>
  public void Reverse() {
    mte_csharpPINVOKE.std_ScenarioFilterVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ScenarioFilterVector values) {
    mte_csharpPINVOKE.std_ScenarioFilterVector_SetRange(swigCPtr, index, ScenarioFilterVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
