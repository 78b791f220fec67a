/*
 * Wraps a native vector of BuildingInfo objects behind a HandleRef and exposes it as an
 * enumerable, indexable collection. Each operation is a P/Invoke call through mte_csharpPINVOKE on
 * swigCPtr, usually followed by a rethrow of any pending native exception. Elements cross as
 * handles: Add, Insert, setitem and Repeat pass the handle from BuildingInfo.getCPtr, and reads
 * wrap returned pointers in new BuildingInfo objects. The indexer and enumerator hand out wrappers
 * that do not own the element, while CopyTo and ToArray build owned ones through getitemcopy.
 * swigCMemOwn decides whether Dispose or the finalizer deletes the vector itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
 
  public class BuildingInfoVector : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.project.BuildingInfo> {
    /// <summary>
    /// Handle used by every native call; replaced by a zero handle on Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector; it is cleared before the delete and by
    /// swigRelease.
    /// </summary>
    protected bool swigCMemOwn;
    
    /// <summary>
    /// Wraps an existing pointer; GetRange and Repeat pass true so their results delete the native
    /// vector when disposed.
    /// </summary>
    internal BuildingInfoVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a zero handle, which is what a null vector argument to AddRange,
    /// InsertRange, SetRange or the copy constructor turns into.
    /// </summary>
    internal static HandleRef getCPtr(BuildingInfoVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Transfers ownership out: swigCMemOwn is cleared so the Dispose that follows zeroes the
    /// handle without deleting, and the saved handle is returned. Throws if this wrapper does not
    /// own the vector.
    /// </summary>
    internal static HandleRef swigRelease(BuildingInfoVector obj) {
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
    /// Deletes an owned vector that was never disposed.
    /// </summary>
    ~BuildingInfoVector() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Under the lock, only the first call with a live owned handle deletes; later calls only zero
    /// the handle again.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_BuildingInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Starts from an empty owned native vector and appends elements one by one. foreach casts each
    /// element to BuildingInfo, so an element of another type throws InvalidCastException after
    /// earlier ones were already added.
    /// </summary>
    public BuildingInfoVector (System.Collections.IEnumerable c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (ixrarix.mte.project.BuildingInfo element in c) {
	this.Add(element);
      }
    }

    /// <summary>
    /// Same as the non-generic overload, without the per-element cast.
    /// </summary>
    public BuildingInfoVector (System.Collections.Generic.IEnumerable<ixrarix.mte.project.BuildingInfo> c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (ixrarix.mte.project.BuildingInfo element in c) {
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
    /// The getter returns a non-owning wrapper from getitem, so disposing it deletes nothing. The
    /// setter passes the value's handle to setitem.
    /// </summary>
    public ixrarix.mte.project.BuildingInfo this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// Setter rejects negatives and values below Count before reserving; with Count 3, setting 2
    /// throws and setting 8 reserves 8.
    /// </summary>
    public int Capacity {
      get {
	return (int) capacity();
      } 
      set {
	if (value < 0 || (uint) value < size())
	  throw new ArgumentOutOfRangeException("Capacity");
	this.reserve((uint) value);
      }  
    }

    public bool IsEmpty {
      get {
	return empty();
      }
    }

    /// <summary>
    /// Each read is a native size call narrowed to int.
    /// </summary>
    public int Count {
      get {
	return (int) size();
      } 
    }

    public bool IsSynchronized {
      get {
	return false;
      }
    }

    public void CopyTo(ixrarix.mte.project.BuildingInfo[] array)
      {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ixrarix.mte.project.BuildingInfo[] array, int arrayIndex)
      {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are checked before copying. Example: Count 4, index 2, count 2, arrayIndex 0,
    /// array length 2; 2+2 ≤ 4 and 0+2 ≤ 2 pass, and elements 2 and 3 fill slots 0 and 1. Each slot
    /// receives an owned wrapper from getitemcopy, which deletes its native object when disposed or
    /// finalized.
    /// </summary>
    public void CopyTo(int index, ixrarix.mte.project.BuildingInfo[] array, int arrayIndex, int count)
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
    /// Every entry of the result is an owned wrapper; an empty vector gives a zero-length array.
    /// </summary>
    public ixrarix.mte.project.BuildingInfo[] ToArray()
      {
        ixrarix.mte.project.BuildingInfo[] array = new ixrarix.mte.project.BuildingInfo[this.Count];
      this.CopyTo(array);
          return array;
    }

    IEnumerator<ixrarix.mte.project.BuildingInfo> System.Collections.Generic.IEnumerable<ixrarix.mte.project.BuildingInfo>.GetEnumerator() {
      return new BuildingInfoVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new BuildingInfoVectorEnumerator(this);
    }

    /// <summary>
    /// Typed overload used by foreach; the explicit interface versions return the same enumerator.
    /// </summary>
    public BuildingInfoVectorEnumerator GetEnumerator() {
      return new BuildingInfoVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class BuildingInfoVectorEnumerator : IEnumerator, IEnumerator<ixrarix.mte.project.BuildingInfo>, IDisposable
    {
      private BuildingInfoVector collectionRef;
      private int currentIndex;
      /// <summary>
      /// Holds the non-owning wrapper from the last successful MoveNext; null means there is no
      /// current element.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction, compared with the live count to notice adds or removals.
      /// </summary>
      private int currentSize;
      public BuildingInfoVectorEnumerator(BuildingInfoVector collection)  {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.project.BuildingInfo Current {
        // Throws before the first MoveNext, past the captured size, or when no element is stored;
        // otherwise returns the stored wrapper.
        get {
          if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
          return (ixrarix.mte.project.BuildingInfo)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Moves only while the next index is below the live count and the count is unchanged since
      /// construction; otherwise it clears the stored element and returns false. Each step builds a
      /// fresh non-owning wrapper through the indexer.
      /// </summary>
      public bool MoveNext() {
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

      /// <summary>
      /// Resets position first, then throws if the count has changed.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears position only; the stored wrapper owns nothing, so nothing native is freed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }
    /// <summary>
    /// New empty native vector owned by this wrapper.
    /// </summary>
    public BuildingInfoVector() : this(mte_csharpPINVOKE.new_std_BuildingInfoVector__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds an owned vector from other's handle; any native error is rethrown.
    /// </summary>
    public BuildingInfoVector(BuildingInfoVector other) : this(mte_csharpPINVOKE.new_std_BuildingInfoVector__SWIG_1(BuildingInfoVector.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      mte_csharpPINVOKE.std_BuildingInfoVector_Clear(swigCPtr);
    }

    /// <summary>
    /// Passes only x's handle to the native side and rethrows a pending native exception.
    /// </summary>
    public void Add(ixrarix.mte.project.BuildingInfo x) {
      mte_csharpPINVOKE.std_BuildingInfoVector_Add(swigCPtr, ixrarix.mte.project.BuildingInfo.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = mte_csharpPINVOKE.std_BuildingInfoVector_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_BuildingInfoVector_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_BuildingInfoVector_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_BuildingInfoVector_reserve(swigCPtr, n);
    }

  /// <summary>
  /// Native constructor taking an initial capacity; the result is owned and a pending exception is
  /// rethrown.
  /// </summary>
  public BuildingInfoVector(int capacity) : this(mte_csharpPINVOKE.new_std_BuildingInfoVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Wraps the returned pointer with ownership true, so the caller's wrapper deletes it.
    /// </summary>
    private ixrarix.mte.project.BuildingInfo getitemcopy(int index) {
      ixrarix.mte.project.BuildingInfo ret = new ixrarix.mte.project.BuildingInfo(mte_csharpPINVOKE.std_BuildingInfoVector_getitemcopy(swigCPtr, index), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps the returned pointer with ownership false, so the wrapper never deletes it.
    /// </summary>
    private ixrarix.mte.project.BuildingInfo getitem(int index) {
      ixrarix.mte.project.BuildingInfo ret = new ixrarix.mte.project.BuildingInfo(mte_csharpPINVOKE.std_BuildingInfoVector_getitem(swigCPtr, index), false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the replacement's handle for the given index; a pending native exception is rethrown.
    /// </summary>
    private void setitem(int index, ixrarix.mte.project.BuildingInfo val) {
      mte_csharpPINVOKE.std_BuildingInfoVector_setitem(swigCPtr, index, ixrarix.mte.project.BuildingInfo.getCPtr(val));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(BuildingInfoVector values) {
      mte_csharpPINVOKE.std_BuildingInfoVector_AddRange(swigCPtr, BuildingInfoVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns an owned wrapper for the native range, or null when the pointer is zero; a pending
    /// exception is thrown after the wrapper is built.
    /// </summary>
    public BuildingInfoVector GetRange(int index, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_BuildingInfoVector_GetRange(swigCPtr, index, count);
      BuildingInfoVector ret = (cPtr == IntPtr.Zero) ? null : new BuildingInfoVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, ixrarix.mte.project.BuildingInfo x) {
      mte_csharpPINVOKE.std_BuildingInfoVector_Insert(swigCPtr, index, ixrarix.mte.project.BuildingInfo.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, BuildingInfoVector values) {
      mte_csharpPINVOKE.std_BuildingInfoVector_InsertRange(swigCPtr, index, BuildingInfoVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_BuildingInfoVector_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_BuildingInfoVector_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Native factory taking value's handle and count; the result is owned, or null on a zero
    /// pointer.
    /// </summary>
    public static BuildingInfoVector Repeat(ixrarix.mte.project.BuildingInfo value, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_BuildingInfoVector_Repeat(ixrarix.mte.project.BuildingInfo.getCPtr(value), count);
      BuildingInfoVector ret = (cPtr == IntPtr.Zero) ? null : new BuildingInfoVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This overload performs no pending-exception check, unlike the ranged one.
    /// </summary>
    public void Reverse() {
      mte_csharpPINVOKE.std_BuildingInfoVector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_BuildingInfoVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the target index and the source vector's handle; a null source becomes a zero handle.
    /// </summary>
    public void SetRange(int index, BuildingInfoVector values) {
      mte_csharpPINVOKE.std_BuildingInfoVector_SetRange(swigCPtr, index, BuildingInfoVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
