/*
 * Wraps a native vector of Fan objects, reached through a handle, as a .NET list-like collection.
 * Each operation passes the handle to a matching mte_csharpPINVOKE function, and most of those
 * that can fail natively then rethrow any pending native exception. An ownership flag decides
 * whether Dispose or the finalizer deletes the native vector, and swigRelease hands that ownership
 * off. The indexer and the nested enumerator read elements as non-owning wrappers, while CopyTo
 * and ToArray read owning copies. The enumerator records the count when it is created and stops
 * once the count differs.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class FansArray : global::System.IDisposable, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Fan>
{
  /// <summary>
  /// Native vector handle; it is reset to a zero handle once disposed, which makes later Dispose
  /// calls do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; constructors that create a new
  /// vector pass true.
  /// </summary>
  protected bool swigCMemOwn;

  internal FansArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FansArray obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight to native functions.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose only zeroes the
  /// handle without deleting, and the saved handle is returned. A non-owning wrapper throws, and
  /// null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(FansArray obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~FansArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this instance so a finalizer and an explicit Dispose cannot both delete
  /// the vector; clearing the flag first and zeroing the handle make a repeat call a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_FansArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Starts from an empty native vector and appends each element in order; the foreach cast throws
/// InvalidCastException on an element that is not a Fan.
/// </summary>
public FansArray(System.Collections.IEnumerable c) : this() {
	if (c == null)
		throw new ArgumentNullException("c");
	foreach (ixrarix.mte.hvac.Fan element in c) {
			this.Add(element);
	}
}

public FansArray(System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Fan> c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (ixrarix.mte.hvac.Fan element in c) {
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
/// Get returns a wrapper made with cMemoryOwn false, unlike getitemcopy, which passes true.
/// </summary>
public ixrarix.mte.hvac.Fan this[int index]  {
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
    // Negative values are rejected before the uint cast, and so is anything below the current
    // count: with 5 elements, setting 3 throws while setting 10 calls reserve(10).
    if (value < 0 || (uint)value < size())
      throw new System.ArgumentOutOfRangeException("Capacity");
    reserve((uint)value);
  }
}

public bool IsEmpty {
  get {
    return empty();
  }
}

/// <summary>
/// The native size is unsigned and is cast to int here.
/// </summary>
public int Count {
  get {
    return (int)size();
  }
}

/// <summary>
/// Reports false; apart from Dispose, no member here takes a lock.
/// </summary>
public bool IsSynchronized {
	get {
		return false;
	}
}

public void CopyTo(ixrarix.mte.hvac.Fan[] array)
{
  CopyTo(0, array, 0, this.Count);
}

public void CopyTo(ixrarix.mte.hvac.Fan[] array, int arrayIndex)
{
  CopyTo(0, array, arrayIndex, this.Count);
}

public void CopyTo(int index, ixrarix.mte.hvac.Fan[] array, int arrayIndex, int count)
{
  if (array == null)
    throw new System.ArgumentNullException("array");
  if (index < 0)
    throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
  if (arrayIndex < 0)
    throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
  if (count < 0)
    throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
  if (array.Rank > 1)
    throw new System.ArgumentException("Multi dimensional array.", "array");
  // Both ranges must fit: with Count 4, index 2 and count 3 gives 5 > 4 and throws before anything
  // is copied.
  if (index+count > this.Count || arrayIndex+count > array.Length)
    throw new System.ArgumentException("Number of elements to copy is too large.");
  // Each slot gets an owning copy from getitemcopy, not the non-owning wrapper the indexer
  // returns.
  for (int i=0; i<count; i++)
    array.SetValue(getitemcopy(index+i), arrayIndex+i);
}

public ixrarix.mte.hvac.Fan[] ToArray() {
  ixrarix.mte.hvac.Fan[] array = new ixrarix.mte.hvac.Fan[this.Count];
  this.CopyTo(array);
  return array;
}

System.Collections.Generic.IEnumerator<ixrarix.mte.hvac.Fan> System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Fan>.GetEnumerator() {
  return new FansArrayEnumerator(this);
}

System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
  return new FansArrayEnumerator(this);
}

public FansArrayEnumerator GetEnumerator() {
	return new FansArrayEnumerator(this);
}

// Type-safe enumerator
/// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
/// whenever the collection is modified. This has been done for changes in the size of the
/// collection but not when one of the elements of the collection is modified as it is a bit
/// tricky to detect unmanaged code that modifies the collection under our feet.
public sealed class FansArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.hvac.Fan>
{
  /// <summary>
  /// Collection being walked; the enumerator reads it through Count and the indexer only.
  /// </summary>
  private FansArray collectionRef;
  private int currentIndex;
  private object currentObject;
  /// <summary>
  /// Count taken at construction; MoveNext stops once the live count differs from it.
  /// </summary>
  private int currentSize;

  public FansArrayEnumerator(FansArray collection) {
    collectionRef = collection;
    currentIndex = -1;
    currentObject = null;
    currentSize = collectionRef.Count;
  }

  // Type-safe iterator Current
  public ixrarix.mte.hvac.Fan Current {
    get {
      if (currentIndex == -1)
        throw new System.InvalidOperationException("Enumeration not started.");
      if (currentIndex > currentSize - 1)
        throw new System.InvalidOperationException("Enumeration finished.");
      // After MoveNext returns false at the end of a 2-element walk, currentIndex stays 1 and
      // currentObject is null, so this check is the one that throws.
      if (currentObject == null)
        throw new System.InvalidOperationException("Collection modified.");
      return (ixrarix.mte.hvac.Fan)currentObject;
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
    // Moving needs a next index and an unchanged count; with 3 elements and one removed, size 2
    // differs from 3 and the walk stops.
    bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
    if (moveOkay) {
      currentIndex++;
      currentObject = collectionRef[currentIndex];
    } else {
      currentObject = null;
    }
    return moveOkay;
  }

  public void Reset() {
    currentIndex = -1;
    currentObject = null;
    // State is cleared before the check, so the enumerator is back at the start even when this
    // throws.
    if (collectionRef.Count != currentSize) {
      throw new System.InvalidOperationException("Collection modified.");
    }
  }

  /// <summary>
  /// Clears only the enumerator's position; the collection is left as is.
  /// </summary>
  public void Dispose() {
    currentIndex = -1;
    currentObject = null;
  }
}

  public FansArray() : this(mte_csharpPINVOKE.new_std_FansArray__SWIG_0(), true) {
  }

  public FansArray(FansArray other) : this(mte_csharpPINVOKE.new_std_FansArray__SWIG_1(FansArray.getCPtr(other)), true) {
    // Copies the native vector held by other; a native failure is raised here as the pending
    // exception.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    // Unlike most native calls here, no pending-exception check follows.
    mte_csharpPINVOKE.std_FansArray_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.hvac.Fan x) {
    mte_csharpPINVOKE.std_FansArray_Add(swigCPtr, ixrarix.mte.hvac.Fan.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_FansArray_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_FansArray_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_FansArray_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_FansArray_reserve(swigCPtr, n);
  }

  public FansArray(int capacity) : this(mte_csharpPINVOKE.new_std_FansArray__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private ixrarix.mte.hvac.Fan getitemcopy(int index) {
    // Passing true makes the new element wrapper own its native copy.
    ixrarix.mte.hvac.Fan ret = new ixrarix.mte.hvac.Fan(mte_csharpPINVOKE.std_FansArray_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ixrarix.mte.hvac.Fan getitem(int index) {
    ixrarix.mte.hvac.Fan ret = new ixrarix.mte.hvac.Fan(mte_csharpPINVOKE.std_FansArray_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.hvac.Fan val) {
    mte_csharpPINVOKE.std_FansArray_setitem(swigCPtr, index, ixrarix.mte.hvac.Fan.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(FansArray values) {
    mte_csharpPINVOKE.std_FansArray_AddRange(swigCPtr, FansArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public FansArray GetRange(int index, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_FansArray_GetRange(swigCPtr, index, count);
    // A zero pointer becomes null; otherwise the new wrapper owns the returned vector. The pending
    // check runs after wrapping, so on a native error that wrapper is left to its finalizer.
    FansArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new FansArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.hvac.Fan x) {
    mte_csharpPINVOKE.std_FansArray_Insert(swigCPtr, index, ixrarix.mte.hvac.Fan.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, FansArray values) {
    mte_csharpPINVOKE.std_FansArray_InsertRange(swigCPtr, index, FansArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_FansArray_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_FansArray_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector holding count entries of value; the result is handled as in
  /// GetRange.
  /// </summary>
  public static FansArray Repeat(ixrarix.mte.hvac.Fan value, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_FansArray_Repeat(ixrarix.mte.hvac.Fan.getCPtr(value), count);
    FansArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new FansArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_FansArray_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_FansArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, FansArray values) {
    mte_csharpPINVOKE.std_FansArray_SetRange(swigCPtr, index, FansArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
