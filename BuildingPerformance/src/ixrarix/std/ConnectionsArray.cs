/*
 * Wraps a native sequence of Connection objects behind a list-style API. Indexing, ranges,
 * insertion and removal are forwarded through mte_csharpPINVOKE, and calls that can raise rethrow
 * any pending native exception afterwards. The indexer builds Connection wrappers with an
 * ownership flag of false. CopyTo and ToArray go through getitemcopy, which builds wrappers
 * flagged as owning. The enumerator walks by index and stops when Count changes, and disposal and
 * ownership follow the same flag-and-handle scheme as the other wrappers.
 */
namespace ixrarix.std {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ConnectionsArray : IDisposable, IEnumerable<ixrarix.mte.hvac.Connection> {
  /// <summary>
  /// Handle to the native sequence, reset to a zero handle by Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native sequence.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConnectionsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null can be passed into native calls.
  /// </summary>
  internal static HandleRef getCPtr(ConnectionsArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before Dispose, so the native sequence survives and its handle is returned to
  /// the caller. Throws if the sequence was not owned.
  /// </summary>
  internal static HandleRef swigRelease(ConnectionsArray obj) {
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

  ~ConnectionsArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock guards against a concurrent finalizer. The zero check makes a second call do nothing,
  /// and clearing the flag first keeps the native delete to a single time.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_ConnectionsArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native sequence and appends one by one. The typed foreach casts each
  /// element, so a non-Connection element throws InvalidCastException part-way through.
  /// </summary>
  public ConnectionsArray(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.hvac.Connection element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Same as the non-generic overload, but the element type is checked at compile time.
  /// </summary>
  public ConnectionsArray(System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Connection> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.hvac.Connection element in c) {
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
  /// The getter goes through getitem, so the returned wrapper is created with ownership false. The
  /// setter passes the value's handle to setitem.
  /// </summary>
  public ixrarix.mte.hvac.Connection this[int index]  {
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
      // The negative check comes first because a negative value cast to uint would be huge.
      // Example: with Count 5, a value of 3 throws and a value of 10 reserves 10.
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
      // The native unsigned size is cast to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(ixrarix.mte.hvac.Connection[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.hvac.Connection[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, ixrarix.mte.hvac.Connection[] array, int arrayIndex, int count) {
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
    // Example: with Count 4, index 1 and count 3, the test gives 1+3 = 4, which passes, and
    // elements 1 to 3 are copied starting at arrayIndex.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Uses getitemcopy, so each array slot gets a wrapper flagged as owning, unlike the indexer.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The array is sized to the current Count, and the three-argument CopyTo fills all of it.
  /// </summary>
  public ixrarix.mte.hvac.Connection[] ToArray() {
    ixrarix.mte.hvac.Connection[] array = new ixrarix.mte.hvac.Connection[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.hvac.Connection> System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Connection>.GetEnumerator() {
    return new ConnectionsArrayEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ConnectionsArrayEnumerator(this);
  }

  public ConnectionsArrayEnumerator GetEnumerator() {
    return new ConnectionsArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ConnectionsArrayEnumerator : System.Collections.IEnumerator, 
      System.Collections.Generic.IEnumerator<ixrarix.mte.hvac.Connection>
   {
    private ConnectionsArray collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>
    /// The Count recorded here is compared on every MoveNext and Reset.
    /// </summary>
    public ConnectionsArrayEnumerator(ConnectionsArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public ixrarix.mte.hvac.Connection Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.hvac.Connection)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Reads through the indexer, so Current holds a non-owning wrapper. Example: with a snapshot
    /// of 3, adding an element makes size 4 ≠ 3, so this returns false and Current reports
    /// "Collection modified."
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// The index is rewound before the size check, so it stays rewound even when this throws.
    /// </summary>
    public void Reset() {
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

  /// <summary>
  /// Creates a new native sequence that this wrapper owns.
  /// </summary>
  public ConnectionsArray() : this(mte_csharpPINVOKE.new_std_ConnectionsArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of other. A null other is passed as a zero handle, and any pending native
  /// exception is rethrown.
  /// </summary>
  public ConnectionsArray(ConnectionsArray other) : this(mte_csharpPINVOKE.new_std_ConnectionsArray__SWIG_1(ConnectionsArray.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ConnectionsArray_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes x's handle; a null x is passed as a zero handle.
  /// </summary>
  public void Add(ixrarix.mte.hvac.Connection x) {
    mte_csharpPINVOKE.std_ConnectionsArray_Add(swigCPtr, ixrarix.mte.hvac.Connection.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_ConnectionsArray_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_ConnectionsArray_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_ConnectionsArray_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_ConnectionsArray_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Creates an owned native sequence with the requested capacity, rethrowing any native exception.
  /// </summary>
  public ConnectionsArray(int capacity) : this(mte_csharpPINVOKE.new_std_ConnectionsArray__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper is built with ownership true, making it responsible for the returned native
  /// object.
  /// </summary>
  private ixrarix.mte.hvac.Connection getitemcopy(int index) {
    ixrarix.mte.hvac.Connection ret = new ixrarix.mte.hvac.Connection(mte_csharpPINVOKE.std_ConnectionsArray_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike getitemcopy, the wrapper is built with ownership false.
  /// </summary>
  private ixrarix.mte.hvac.Connection getitem(int index) {
    ixrarix.mte.hvac.Connection ret = new ixrarix.mte.hvac.Connection(mte_csharpPINVOKE.std_ConnectionsArray_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.hvac.Connection val) {
    mte_csharpPINVOKE.std_ConnectionsArray_setitem(swigCPtr, index, ixrarix.mte.hvac.Connection.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handle of values; null is passed as a zero handle.
  /// </summary>
  public void AddRange(ConnectionsArray values) {
    mte_csharpPINVOKE.std_ConnectionsArray_AddRange(swigCPtr, ConnectionsArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer. Otherwise it returns a new wrapper
  /// that owns the range.
  /// </summary>
  public ConnectionsArray GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ConnectionsArray_GetRange(swigCPtr, index, count);
    ConnectionsArray ret = (cPtr == IntPtr.Zero) ? null : new ConnectionsArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.hvac.Connection x) {
    mte_csharpPINVOKE.std_ConnectionsArray_Insert(swigCPtr, index, ixrarix.mte.hvac.Connection.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ConnectionsArray values) {
    mte_csharpPINVOKE.std_ConnectionsArray_InsertRange(swigCPtr, index, ConnectionsArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_ConnectionsArray_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_ConnectionsArray_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new owned sequence holding count entries of value, or returns null for a zero
  /// pointer.
  /// </summary>
  public static ConnectionsArray Repeat(ixrarix.mte.hvac.Connection value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_ConnectionsArray_Repeat(ixrarix.mte.hvac.Connection.getCPtr(value), count);
    ConnectionsArray ret = (cPtr == IntPtr.Zero) ? null : new ConnectionsArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_ConnectionsArray_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_ConnectionsArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the handle of values and rethrows any exception the native call left pending.
  /// </summary>
  public void SetRange(int index, ConnectionsArray values) {
    mte_csharpPINVOKE.std_ConnectionsArray_SetRange(swigCPtr, index, ConnectionsArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
