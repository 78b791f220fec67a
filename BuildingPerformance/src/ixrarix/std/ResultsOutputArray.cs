/*
 * Presents a native vector of OneResultOutput values as a managed list, forwarding element access
 * and edits through mte_csharpPINVOKE calls on the handle in swigCPtr. Ownership of that native
 * vector is tracked by swigCMemOwn: an owning wrapper deletes it in Dispose or its finalizer, and
 * swigRelease passes it to another owner. Most native calls are followed by a check that throws
 * any exception the native side left pending. The nested enumerator walks elements by index
 * through the indexer and ends early once Count no longer matches the count taken at its start.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class ResultsOutputArray : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IEnumerable<ixrarix.mte.results.OneResultOutput>
{
  /// <summary>
  /// Native handle; HandleRef keeps this wrapper reachable for the length of each native call that
  /// uses it. Reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete the native vector; true for every public constructor, cleared
  /// by swigRelease and by Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps a pointer that already exists; with cMemoryOwn true this wrapper takes over deleting it.
  /// </summary>
  internal ResultsOutputArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle so it can be passed straight to native calls that take
  /// another vector.
  /// </summary>
  internal static HandleRef getCPtr(ResultsOutputArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership without freeing: the flag is cleared first, so the following Dispose only
  /// zeroes the handle, and the saved handle goes to the caller. A non-owning wrapper throws; null
  /// gives a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(ResultsOutputArray obj) {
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
  /// Safety net when Dispose was never called; frees the native vector only if owned.
  /// </summary>
  ~ResultsOutputArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native side is already released here, so finalization is no longer needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The instance lock and the zero-handle test together make Dispose idempotent and stop a
    // concurrent finalizer from deleting twice; a wrapper that does not own its memory just
    // forgets the handle.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_ResultsOutputArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ResultsOutputArray(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.results.OneResultOutput element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Creates an empty owned vector, then appends each item of c in enumeration order; null c throws
  /// before anything is added.
  /// </summary>
  public ResultsOutputArray(System.Collections.Generic.IEnumerable<ixrarix.mte.results.OneResultOutput> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.results.OneResultOutput element in c) {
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
  /// The getter yields a wrapper that refers to the element stored in the vector (ownership false);
  /// the setter stores value at index via setitem.
  /// </summary>
  public ixrarix.mte.results.OneResultOutput this[int index]  {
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
      // Rejects negatives and anything below Count: with Count 10, setting 4 throws and setting 16
      // reserves 16. The sign test comes first so the uint conversion is only applied to
      // non-negative values.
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

  /// <summary>
  /// The native size is unsigned and is narrowed to int here.
  /// </summary>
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

  public void CopyTo(ixrarix.mte.results.OneResultOutput[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Always copies Count elements, beginning at arrayIndex in the destination.
  /// </summary>
  public void CopyTo(ixrarix.mte.results.OneResultOutput[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, ixrarix.mte.results.OneResultOutput[] array, int arrayIndex, int count)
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
    // Checks every range before copying: index 2 with count 3 on a collection of 4 gives 2 + 3 = 5
    // > 4, so it throws and nothing is written.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each slot receives a getitemcopy wrapper, which is built with ownership true rather than the
    // indexer's false.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// An array of exactly Count slots, filled by the full-range CopyTo.
  /// </summary>
  public ixrarix.mte.results.OneResultOutput[] ToArray() {
    ixrarix.mte.results.OneResultOutput[] array = new ixrarix.mte.results.OneResultOutput[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.results.OneResultOutput> System.Collections.Generic.IEnumerable<ixrarix.mte.results.OneResultOutput>.GetEnumerator() {
    return new ResultsOutputArrayEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ResultsOutputArrayEnumerator(this);
  }

  /// <summary>
  /// Concrete return type lets foreach on this class use the enumerator directly.
  /// </summary>
  public ResultsOutputArrayEnumerator GetEnumerator() {
    return new ResultsOutputArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ResultsOutputArrayEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<ixrarix.mte.results.OneResultOutput>
  {
    private ResultsOutputArray collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Element count at creation; any later change in Count ends enumeration through MoveNext.
    /// </summary>
    private int currentSize;

    public ResultsOutputArrayEnumerator(ResultsOutputArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.results.OneResultOutput Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // Reached when the last MoveNext failed and nulled currentObject: after reading item 0 of
        // 2, a RemoveAt dropping Count to 1 makes MoveNext return false, and Current throws here.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.results.OneResultOutput)currentObject;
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
      // Moves forward only if another index exists and the size still equals currentSize;
      // otherwise the current element is cleared.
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
      // currentIndex and currentObject are reset even when the size check then throws.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only resets position; nothing native is held by the enumerator.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; both enumerable constructors start from
  /// it.
  /// </summary>
  public ResultsOutputArray() : this(mte_csharpPINVOKE.new_std_ResultsOutputArray__SWIG_0(), true) {
  }

  /// <summary>
  /// New owned vector built natively from other; other is passed through getCPtr, so null becomes a
  /// zero handle.
  /// </summary>
  public ResultsOutputArray(ResultsOutputArray other) : this(mte_csharpPINVOKE.new_std_ResultsOutputArray__SWIG_1(ResultsOutputArray.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ResultsOutputArray_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.results.OneResultOutput x) {
    mte_csharpPINVOKE.std_ResultsOutputArray_Add(swigCPtr, ixrarix.mte.results.OneResultOutput.getCPtr(x));
    // Native errors are left as a pending exception, which is pulled and thrown here once the call
    // has returned.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_ResultsOutputArray_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_ResultsOutputArray_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_ResultsOutputArray_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_ResultsOutputArray_reserve(swigCPtr, n);
  }

  /// <summary>
  /// capacity goes to the native constructor unchanged; any pending exception it leaves is thrown
  /// after the wrapper is built.
  /// </summary>
  public ResultsOutputArray(int capacity) : this(mte_csharpPINVOKE.new_std_ResultsOutputArray__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private ixrarix.mte.results.OneResultOutput getitemcopy(int index) {
    ixrarix.mte.results.OneResultOutput ret = new ixrarix.mte.results.OneResultOutput(mte_csharpPINVOKE.std_ResultsOutputArray_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false: disposing the returned wrapper does not remove or free the element held by
  /// the vector.
  /// </summary>
  private ixrarix.mte.results.OneResultOutput getitem(int index) {
    ixrarix.mte.results.OneResultOutput ret = new ixrarix.mte.results.OneResultOutput(mte_csharpPINVOKE.std_ResultsOutputArray_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.results.OneResultOutput val) {
    mte_csharpPINVOKE.std_ResultsOutputArray_setitem(swigCPtr, index, ixrarix.mte.results.OneResultOutput.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ResultsOutputArray values) {
    mte_csharpPINVOKE.std_ResultsOutputArray_AddRange(swigCPtr, ResultsOutputArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ResultsOutputArray GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ResultsOutputArray_GetRange(swigCPtr, index, count);
    // Null when the native call returns a zero pointer; otherwise the caller receives an owned
    // vector to dispose.
    ResultsOutputArray ret = (cPtr == IntPtr.Zero) ? null : new ResultsOutputArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.results.OneResultOutput x) {
    mte_csharpPINVOKE.std_ResultsOutputArray_Insert(swigCPtr, index, ixrarix.mte.results.OneResultOutput.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ResultsOutputArray values) {
    mte_csharpPINVOKE.std_ResultsOutputArray_InsertRange(swigCPtr, index, ResultsOutputArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_ResultsOutputArray_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_ResultsOutputArray_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory; the result owns its native vector, or is null if the native call returns a
  /// zero pointer.
  /// </summary>
  public static ResultsOutputArray Repeat(ixrarix.mte.results.OneResultOutput value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ResultsOutputArray_Repeat(ixrarix.mte.results.OneResultOutput.getCPtr(value), count);
    ResultsOutputArray ret = (cPtr == IntPtr.Zero) ? null : new ResultsOutputArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_ResultsOutputArray_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_ResultsOutputArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ResultsOutputArray values) {
    // values travels by handle, so a null values reaches the native call as a zero pointer.
    mte_csharpPINVOKE.std_ResultsOutputArray_SetRange(swigCPtr, index, ResultsOutputArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
