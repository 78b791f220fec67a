/*
 * Gives managed code list-style access to a native vector whose elements are SpaceThermalData
 * objects. All state is the native pointer in swigCPtr plus the swigCMemOwn flag. Every member
 * forwards to a static mte_csharpPINVOKE entry point, and most then rethrow any error left in
 * SWIGPendingException. The wrapper deletes the native vector only while it owns it, and disposal
 * is idempotent. Indexer reads return non-owning element wrappers, CopyTo and ToArray return
 * owning copies, and the nested enumerator reads through the indexer while guarding against
 * changes in Count.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

/// <summary>
/// The public GetEnumerator returns the concrete enumerator class so foreach binds to it directly;
/// both explicit interface versions create the same kind of object.
/// </summary>
public class SpaceTemplateVector : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.thermal.SpaceThermalData> {
  /// <summary>
  /// Native vector address, zeroed by Dispose; the zero value is the sign that nothing remains to
  /// release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native vector; cleared by swigRelease and Dispose so a
  /// delete never repeats for this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer as is; whether it will be deleted later depends only on
  /// cMemoryOwn.
  /// </summary>
  internal SpaceTemplateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle rather than throwing, so native calls see a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SpaceTemplateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Detaches the native vector for the caller: ownership is dropped first, so the following
  /// Dispose zeroes the handle without deleting. Throws when the wrapper does not own its memory; a
  /// null argument returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(SpaceTemplateVector obj) {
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
  /// Runs only for wrappers never disposed explicitly, and frees owned memory through the same
  /// Dispose(bool) path.
  /// </summary>
  ~SpaceTemplateVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means disposal already happened, making repeated calls harmless.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_SpaceTemplateVector(swigCPtr);
        }
        // The handle is cleared even for a non-owning wrapper, which just detaches without
        // deleting.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

    /// <summary>
    /// Allocates an empty owned vector, then appends each item in order; an item that is not
    /// SpaceThermalData fails the foreach cast.
    /// </summary>
    public SpaceTemplateVector(IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.thermal.SpaceThermalData element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// A null sequence throws after this() has already allocated the empty native vector.
    /// </summary>
    public SpaceTemplateVector(IEnumerable<ixrarix.mte.thermal.SpaceThermalData> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.thermal.SpaceThermalData element in c) {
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
    /// Reads go through getitem, giving a wrapper that does not own the stored element; writes pass
    /// the value's handle to the native setitem.
    /// </summary>
    public ixrarix.mte.thermal.SpaceThermalData this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Setting a value below Count is refused: with Count 8, Capacity = 6 throws, while Capacity =
    /// 12 calls reserve(12).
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

  public void CopyTo(ixrarix.mte.thermal.SpaceThermalData[] array) 
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.thermal.SpaceThermalData[] array, int arrayIndex) 
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validation runs fully before the first write. With Count 5, index 2, count 3 and arrayIndex 1,
  /// elements 2 to 4 go to array[1] to array[3]; with array.Length 3, arrayIndex 1 + count 3 = 4
  /// exceeds it and throws. Each copied element comes from getitemcopy.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.thermal.SpaceThermalData[] array, int arrayIndex, int count) 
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
  /// Allocates exactly Count slots and delegates to CopyTo, so every entry is an owning copy.
  /// </summary>
  public ixrarix.mte.thermal.SpaceThermalData[] ToArray() {
    ixrarix.mte.thermal.SpaceThermalData[] array = new ixrarix.mte.thermal.SpaceThermalData[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<ixrarix.mte.thermal.SpaceThermalData> IEnumerable<ixrarix.mte.thermal.SpaceThermalData>.GetEnumerator() {
    return new SpaceTemplateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SpaceTemplateVectorEnumerator(this);
  }

  public SpaceTemplateVectorEnumerator GetEnumerator() {
    return new SpaceTemplateVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that changes the collection under our feet.
  public sealed class SpaceTemplateVectorEnumerator : IEnumerator, IEnumerator<ixrarix.mte.thermal.SpaceThermalData>
  {
    private SpaceTemplateVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null before the first MoveNext and after any MoveNext that returned false; otherwise the
    /// element at currentIndex.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count captured when the enumerator was created, compared with the live Count on each
    /// MoveNext and Reset.
    /// </summary>
    private int currentSize;

    public SpaceTemplateVectorEnumerator(SpaceTemplateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.thermal.SpaceThermalData Current {
      // Tested in order: not started, past the end of the snapshot, then no current element.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.thermal.SpaceThermalData)currentObject;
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
      // Reads the live Count each time; advancing needs both a next index and an unchanged size.
      // With 2 elements, after index 1 the test 2 < 2 fails; if one element was removed after
      // construction, 1 differs from 2 and enumeration ends.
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
      // Rewinds first, so even a throwing Reset leaves the position before the first element.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Clears only the enumerator's own position; the vector is not affected.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public SpaceTemplateVector() : this(mte_csharpPINVOKE.new_std_SpaceTemplateVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other becomes a zero handle through getCPtr before the native copy constructor runs.
  /// </summary>
  public SpaceTemplateVector(SpaceTemplateVector other) : this(mte_csharpPINVOKE.new_std_SpaceTemplateVector__SWIG_1(SpaceTemplateVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_SpaceTemplateVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Appends through the element's handle; native failures are rethrown here.
  /// </summary>
  public void Add(ixrarix.mte.thermal.SpaceThermalData x) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_Add(swigCPtr, ixrarix.mte.thermal.SpaceThermalData.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_SpaceTemplateVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_SpaceTemplateVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_SpaceTemplateVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Builds the native vector with the requested capacity; a native error is rethrown after the
  /// wrapper has been created.
  /// </summary>
  public SpaceTemplateVector(int capacity) : this(mte_csharpPINVOKE.new_std_SpaceTemplateVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Produces an owning wrapper around a native copy; used here only by CopyTo.
  /// </summary>
  private ixrarix.mte.thermal.SpaceThermalData getitemcopy(int index) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.std_SpaceTemplateVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Produces a non-owning wrapper around the element in place; backs the indexer getter.
  /// </summary>
  private ixrarix.mte.thermal.SpaceThermalData getitem(int index) {
    ixrarix.mte.thermal.SpaceThermalData ret = new ixrarix.mte.thermal.SpaceThermalData(mte_csharpPINVOKE.std_SpaceTemplateVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  private void setitem(int index, ixrarix.mte.thermal.SpaceThermalData val) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_setitem(swigCPtr, index, ixrarix.mte.thermal.SpaceThermalData.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(SpaceTemplateVector values) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_AddRange(swigCPtr, SpaceTemplateVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is wrapped as owned unless it is a zero pointer, which yields null.
  /// </summary>
  public SpaceTemplateVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SpaceTemplateVector_GetRange(swigCPtr, index, count);
    SpaceTemplateVector ret = (cPtr == IntPtr.Zero) ? null : new SpaceTemplateVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.thermal.SpaceThermalData x) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_Insert(swigCPtr, index, ixrarix.mte.thermal.SpaceThermalData.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, SpaceTemplateVector values) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_InsertRange(swigCPtr, index, SpaceTemplateVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static SpaceTemplateVector Repeat(ixrarix.mte.thermal.SpaceThermalData value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SpaceTemplateVector_Repeat(ixrarix.mte.thermal.SpaceThermalData.getCPtr(value), count);
    SpaceTemplateVector ret = (cPtr == IntPtr.Zero) ? null : new SpaceTemplateVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has no pending-exception check, unlike Reverse(index, count).
  /// </summary>
  public void Reverse() {
    mte_csharpPINVOKE.std_SpaceTemplateVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handle of values; a null values reaches the native call as a zero handle.
  /// </summary>
  public void SetRange(int index, SpaceTemplateVector values) {
    mte_csharpPINVOKE.std_SpaceTemplateVector_SetRange(swigCPtr, index, SpaceTemplateVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
