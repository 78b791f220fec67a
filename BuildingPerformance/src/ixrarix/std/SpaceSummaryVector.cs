/*
 * Wraps a native vector of SpaceSummary objects behind a managed, list-style API. Each operation
 * passes swigCPtr to a static entry point on mte_csharpPINVOKE, and most then check
 * SWIGPendingException so that an error raised on the native side is rethrown from the calling
 * method. swigCMemOwn records whether this wrapper must delete the native vector, and Dispose or
 * the finalizer does that at most once before zeroing the handle. The indexer returns wrappers
 * that do not own their element, while CopyTo and ToArray take owning copies; the nested
 * enumerator walks by index and stops once Count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

public class SpaceSummaryVector : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.SpaceSummary> {
  /// <summary>
  /// HandleRef keeps this wrapper reachable during each native call, and the handle is reset to
  /// IntPtr.Zero on disposal, which is what Dispose tests.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; swigRelease and Dispose clear it before
  /// anything else, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; GetRange, Repeat and the public constructors pass true,
  /// making this wrapper responsible for deletion.
  /// </summary>
  internal SpaceSummaryVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SpaceSummaryVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose only zeroes the
  /// handle, and the returned HandleRef still carries the old address. Throws if this wrapper never
  /// owned the memory.
  /// </summary>
  internal static HandleRef swigRelease(SpaceSummaryVector obj) {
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

  ~SpaceSummaryVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes disposal on this instance; once the handle is zero, every later call does
    // nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_SpaceSummaryVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Starts from an empty owned vector and appends in order; foreach casts each item to
    /// SpaceSummary, so an item of another type throws InvalidCastException partway through.
    /// </summary>
    public SpaceSummaryVector(IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.SpaceSummary element in c) {
        this.Add(element);
      }
    }

    public SpaceSummaryVector(IEnumerable<ixrarix.mte.SpaceSummary> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.SpaceSummary element in c) {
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
    /// The getter goes through getitem, which wraps the stored element with ownership false, unlike
    /// the owning copies CopyTo makes; the setter passes the value's handle to the native setitem.
    /// </summary>
    public ixrarix.mte.SpaceSummary this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The setter rejects negatives and values below Count before reserving: with Count 5, setting
    /// 3 throws, while setting 10 calls reserve(10).
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      } 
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
    get { return false; }
  }

  public void CopyTo(ixrarix.mte.SpaceSummary[] array) 
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.SpaceSummary[] array, int arrayIndex) 
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before anything is written, then array[arrayIndex + i] receives
  /// getitemcopy(index + i). With Count 4, index 1, count 2 and arrayIndex 0, elements 1 and 2 land
  /// in array[0] and array[1]; index 3 with count 2 throws, since 3 + 2 &gt; 4.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.SpaceSummary[] array, int arrayIndex, int count) 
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
  /// Sizes the array from Count, then fills it with owning copies; an empty vector yields an empty
  /// array.
  /// </summary>
  public ixrarix.mte.SpaceSummary[] ToArray() {
    ixrarix.mte.SpaceSummary[] array = new ixrarix.mte.SpaceSummary[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<ixrarix.mte.SpaceSummary> IEnumerable<ixrarix.mte.SpaceSummary>.GetEnumerator() {
    return new SpaceSummaryVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SpaceSummaryVectorEnumerator(this);
  }

  public SpaceSummaryVectorEnumerator GetEnumerator() {
    return new SpaceSummaryVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that changes the collection under our feet.
  public sealed class SpaceSummaryVectorEnumerator : IEnumerator, IEnumerator<ixrarix.mte.SpaceSummary>
  {
    private SpaceSummaryVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Element at currentIndex, or null before the first MoveNext and after any MoveNext that
    /// returned false; Current throws while it is null.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count snapshot taken at construction; MoveNext and Reset compare the live Count against it
    /// to detect size changes.
    /// </summary>
    private int currentSize;

    public SpaceSummaryVectorEnumerator(SpaceSummaryVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.SpaceSummary Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.SpaceSummary)currentObject;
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
      // Count is read live on every call, and the step succeeds only while the next index is in
      // range and the size still equals the snapshot. With 3 elements at index 2, 3 < 3 fails and
      // false is returned; if an element was added after construction, 4 differs from 3 and
      // enumeration stops.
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

    // Type-safe IEnumerator.Reset
    public void Reset() {
      // Position is rewound before the size check, so the enumerator is back at the start even
      // when this throws; the snapshot is not refreshed.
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

  public SpaceSummaryVector() : this(mte_csharpPINVOKE.new_std_SpaceSummaryVector__SWIG_0(), true) {
  }

  /// <summary>
  /// getCPtr turns a null other into a zero handle before the native copy call; a pending native
  /// error is thrown after the wrapper already exists.
  /// </summary>
  public SpaceSummaryVector(SpaceSummaryVector other) : this(mte_csharpPINVOKE.new_std_SpaceSummaryVector__SWIG_1(SpaceSummaryVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_SpaceSummaryVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes the element's handle to the native append; a native error is rethrown here through
  /// SWIGPendingException.
  /// </summary>
  public void Add(ixrarix.mte.SpaceSummary x) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_Add(swigCPtr, ixrarix.mte.SpaceSummary.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These four private helpers back Count, IsEmpty and Capacity; size and capacity come back
  /// unsigned and are cast to int by those properties.
  /// </summary>
  private uint size() {
    uint ret = mte_csharpPINVOKE.std_SpaceSummaryVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_SpaceSummaryVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_SpaceSummaryVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_reserve(swigCPtr, n);
  }

  public SpaceSummaryVector(int capacity) : this(mte_csharpPINVOKE.new_std_SpaceSummaryVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the native copy with ownership true; CopyTo is its only caller here.
  /// </summary>
  private ixrarix.mte.SpaceSummary getitemcopy(int index) {
    ixrarix.mte.SpaceSummary ret = new ixrarix.mte.SpaceSummary(mte_csharpPINVOKE.std_SpaceSummaryVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Wraps the stored element with ownership false; the indexer, and through it the enumerator, use
  /// this.
  /// </summary>
  private ixrarix.mte.SpaceSummary getitem(int index) {
    ixrarix.mte.SpaceSummary ret = new ixrarix.mte.SpaceSummary(mte_csharpPINVOKE.std_SpaceSummaryVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  private void setitem(int index, ixrarix.mte.SpaceSummary val) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_setitem(swigCPtr, index, ixrarix.mte.SpaceSummary.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(SpaceSummaryVector values) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_AddRange(swigCPtr, SpaceSummaryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer becomes null, otherwise the new vector is wrapped as owned; the
  /// pending-exception check runs only after wrapping.
  /// </summary>
  public SpaceSummaryVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SpaceSummaryVector_GetRange(swigCPtr, index, count);
    SpaceSummaryVector ret = (cPtr == IntPtr.Zero) ? null : new SpaceSummaryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is not checked on the managed side; any error the native call reports is rethrown
  /// through SWIGPendingException.
  /// </summary>
  public void Insert(int index, ixrarix.mte.SpaceSummary x) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_Insert(swigCPtr, index, ixrarix.mte.SpaceSummary.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, SpaceSummaryVector values) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_InsertRange(swigCPtr, index, SpaceSummaryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory: a zero pointer becomes null, otherwise the native result is wrapped as an
  /// owned vector.
  /// </summary>
  public static SpaceSummaryVector Repeat(ixrarix.mte.SpaceSummary value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SpaceSummaryVector_Repeat(ixrarix.mte.SpaceSummary.getCPtr(value), count);
    SpaceSummaryVector ret = (cPtr == IntPtr.Zero) ? null : new SpaceSummaryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_SpaceSummaryVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, SpaceSummaryVector values) {
    mte_csharpPINVOKE.std_SpaceSummaryVector_SetRange(swigCPtr, index, SpaceSummaryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
