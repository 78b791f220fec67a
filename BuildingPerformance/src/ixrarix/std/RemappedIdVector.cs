/*
 * Presents a native vector of RemappedIdRecord values as a managed list: element reads, writes and
 * structural edits are forwarded through mte_csharpPINVOKE calls on the handle held in swigCPtr.
 * The swigCMemOwn flag decides whether Dispose or the finalizer deletes that native vector, and
 * swigRelease can hand it to another owner. Most native calls are followed by a check that
 * rethrows any exception the native side left pending. Enumeration goes through a nested
 * enumerator that reads elements by index and stops once Count changes from the value it first
 * saw.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class RemappedIdVector : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IEnumerable<ixrarix.mte.project.RemappedIdRecord>
{
  /// <summary>
  /// Handle to the native vector; HandleRef ties it to this wrapper so the garbage collector cannot
  /// finalize the wrapper while a native call using the handle is still running. It becomes a zero
  /// handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native vector; every public constructor
  /// sets it, and swigRelease and Dispose clear it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose will delete it, so
  /// passing true hands deletion to this wrapper.
  /// </summary>
  internal RemappedIdVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native calls that take a second vector (copy
  /// constructor, AddRange, InsertRange, SetRange) receive a zero pointer instead of a
  /// NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(RemappedIdVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the ownership flag before calling Dispose, so Dispose only zeroes the handle without
  /// deleting; the saved handle is returned for the new owner. Throws when the wrapper never owned
  /// its memory, and returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(RemappedIdVector obj) {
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
  /// Runs only if Dispose was never called, freeing an owned native vector.
  /// </summary>
  ~RemappedIdVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the instance lets a Dispose racing with the finalizer delete the vector at most
    // once; the zero-handle check makes repeated calls no-ops, and a non-owning wrapper only drops
    // its handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_RemappedIdVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty owned vector and appends items in order; the foreach casts each item, so
  /// a non-RemappedIdRecord element throws InvalidCastException partway, with earlier items already
  /// added.
  /// </summary>
  public RemappedIdVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.project.RemappedIdRecord element in c) {
      this.Add(element);
    }
  }

  public RemappedIdVector(System.Collections.Generic.IEnumerable<ixrarix.mte.project.RemappedIdRecord> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.project.RemappedIdRecord element in c) {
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
  /// Reads return a wrapper over the element inside the vector (built with ownership false), not a
  /// separate copy; writes replace the element at index through setitem.
  /// </summary>
  public ixrarix.mte.project.RemappedIdRecord this[int index]  {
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
      // Capacity may not drop below Count: with 5 elements, setting 3 throws while setting 8
      // reserves room for 8. The negative test runs first, so the uint cast never sees a negative
      // value.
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

  public void CopyTo(ixrarix.mte.project.RemappedIdRecord[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the whole collection, so the array needs at least arrayIndex + Count slots.
  /// </summary>
  public void CopyTo(ixrarix.mte.project.RemappedIdRecord[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, ixrarix.mte.project.RemappedIdRecord[] array, int arrayIndex, int count)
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
    // All bounds are checked before anything is written: 4 elements into a 6-slot array at
    // arrayIndex 3 gives 3 + 4 = 7 > 6, so it throws and the array stays untouched.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Uses getitemcopy, so each slot gets a wrapper built with ownership true, unlike the indexer.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  public ixrarix.mte.project.RemappedIdRecord[] ToArray() {
    ixrarix.mte.project.RemappedIdRecord[] array = new ixrarix.mte.project.RemappedIdRecord[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.project.RemappedIdRecord> System.Collections.Generic.IEnumerable<ixrarix.mte.project.RemappedIdRecord>.GetEnumerator() {
    return new RemappedIdVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new RemappedIdVectorEnumerator(this);
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, so foreach over this class binds to
  /// it without going through the interfaces.
  /// </summary>
  public RemappedIdVectorEnumerator GetEnumerator() {
    return new RemappedIdVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class RemappedIdVectorEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<ixrarix.mte.project.RemappedIdRecord>
  {
    private RemappedIdVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at creation; MoveNext stops as soon as the live Count differs from it.
    /// </summary>
    private int currentSize;

    public RemappedIdVectorEnumerator(RemappedIdVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.project.RemappedIdRecord Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // A failed MoveNext leaves currentObject null: with 3 elements captured and one already
        // read, an Add making Count 4 makes the next MoveNext return false, and Current then
        // throws here.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.project.RemappedIdRecord)currentObject;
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
      // Advances only while the next index is in range and the size is unchanged; the element is
      // fetched through the indexer, so it refers into the vector.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Position is cleared before the size check, so even when this throws the enumerator is back
      // at its start.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Allocates an empty owned native vector; both enumerable constructors chain through this one.
  /// </summary>
  public RemappedIdVector() : this(mte_csharpPINVOKE.new_std_RemappedIdVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle; a null other is passed as a zero handle.
  /// </summary>
  public RemappedIdVector(RemappedIdVector other) : this(mte_csharpPINVOKE.new_std_RemappedIdVector__SWIG_1(RemappedIdVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_RemappedIdVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.project.RemappedIdRecord x) {
    mte_csharpPINVOKE.std_RemappedIdVector_Add(swigCPtr, ixrarix.mte.project.RemappedIdRecord.getCPtr(x));
    // The native call signals failure by leaving a pending exception, which is retrieved and
    // thrown here after it returns.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_RemappedIdVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_RemappedIdVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_RemappedIdVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_RemappedIdVector_reserve(swigCPtr, n);
  }

  public RemappedIdVector(int capacity) : this(mte_csharpPINVOKE.new_std_RemappedIdVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ownership true, so the returned wrapper is responsible for the native object it receives.
  /// </summary>
  private ixrarix.mte.project.RemappedIdRecord getitemcopy(int index) {
    ixrarix.mte.project.RemappedIdRecord ret = new ixrarix.mte.project.RemappedIdRecord(mte_csharpPINVOKE.std_RemappedIdVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ixrarix.mte.project.RemappedIdRecord getitem(int index) {
    ixrarix.mte.project.RemappedIdRecord ret = new ixrarix.mte.project.RemappedIdRecord(mte_csharpPINVOKE.std_RemappedIdVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.project.RemappedIdRecord val) {
    mte_csharpPINVOKE.std_RemappedIdVector_setitem(swigCPtr, index, ixrarix.mte.project.RemappedIdRecord.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(RemappedIdVector values) {
    mte_csharpPINVOKE.std_RemappedIdVector_AddRange(swigCPtr, RemappedIdVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public RemappedIdVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_RemappedIdVector_GetRange(swigCPtr, index, count);
    // A zero pointer yields null instead of a wrapper; otherwise the result owns its vector and is
    // freed by Dispose or the finalizer.
    RemappedIdVector ret = (cPtr == IntPtr.Zero) ? null : new RemappedIdVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.project.RemappedIdRecord x) {
    mte_csharpPINVOKE.std_RemappedIdVector_Insert(swigCPtr, index, ixrarix.mte.project.RemappedIdRecord.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, RemappedIdVector values) {
    mte_csharpPINVOKE.std_RemappedIdVector_InsertRange(swigCPtr, index, RemappedIdVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_RemappedIdVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_RemappedIdVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static; the result is a new owned vector, or null when the native side returns a zero pointer.
  /// </summary>
  public static RemappedIdVector Repeat(ixrarix.mte.project.RemappedIdRecord value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_RemappedIdVector_Repeat(ixrarix.mte.project.RemappedIdRecord.getCPtr(value), count);
    RemappedIdVector ret = (cPtr == IntPtr.Zero) ? null : new RemappedIdVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_RemappedIdVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_RemappedIdVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// values is passed by handle; a null values reaches the native side as a zero pointer.
  /// </summary>
  public void SetRange(int index, RemappedIdVector values) {
    mte_csharpPINVOKE.std_RemappedIdVector_SetRange(swigCPtr, index, RemappedIdVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
