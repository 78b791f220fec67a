/*
 * Presents a native sequence of SimulationVariable objects as a .NET collection, in which every
 * read, write and structural change is a call into mte_csharpPINVOKE on the stored handle. After
 * each native call that can fail, the code checks SWIGPendingException and rethrows the error
 * recorded there. Indexer reads return non-owning wrappers around stored elements, while CopyTo
 * and ToArray build owning copies. The nested enumerator remembers Count when it is created and
 * stops once Count changes.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class SimulationVariablesArray : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ixrarix.mte.results.SimulationVariable>
 {
  /// <summary>
  /// With cMemoryOwn true, this wrapper deletes the native object on disposal. GetRange and Repeat
  /// create owning wrappers this way.
  /// </summary>
  internal SimulationVariablesArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SimulationVariablesArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. It throws if this wrapper does not own the
  /// object, clears the flag so that Dispose only zeroes the handle, and returns the original
  /// handle. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(SimulationVariablesArray obj) {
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

  ~SimulationVariablesArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_SimulationVariablesArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native sequence via this() and appends each element with Add. An element
  /// that is not a SimulationVariable makes the foreach cast throw.
  /// </summary>
  public SimulationVariablesArray(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.results.SimulationVariable element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Works like the non-generic overload, but the element type is checked at compile time.
  /// </summary>
  public SimulationVariablesArray(System.Collections.Generic.IEnumerable<ixrarix.mte.results.SimulationVariable> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.results.SimulationVariable element in c) {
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
  /// Reads return a wrapper created with ownership false, so disposing it never deletes the stored
  /// element. Writes go through setitem.
  /// </summary>
  public ixrarix.mte.results.SimulationVariable this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects negative values and values below Count. With Count 5, setting 3 throws and
  /// setting 10 calls reserve(10). The negative check comes first, so the uint cast never sees a
  /// negative value.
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
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies every element to the start of array.
  /// </summary>
  public void CopyTo(ixrarix.mte.results.SimulationVariable[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.results.SimulationVariable[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates every argument before copying, so nothing is written when a check fails. With Count
  /// 5, index 3 and count 3, the sum 6 is greater than 5 and the call throws. Each slot receives an
  /// owning copy from getitemcopy.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.results.SimulationVariable[] array, int arrayIndex, int count)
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
  /// Sizes the array to Count and fills it with owning copies.
  /// </summary>
  public ixrarix.mte.results.SimulationVariable[] ToArray() {
    ixrarix.mte.results.SimulationVariable[] array = new ixrarix.mte.results.SimulationVariable[this.Count];
    this.CopyTo(array);
    return array;
  }

  /// <summary>
  /// Both interface enumerators return the same nested type.
  /// </summary>
  System.Collections.Generic.IEnumerator<ixrarix.mte.results.SimulationVariable> System.Collections.Generic.IEnumerable<ixrarix.mte.results.SimulationVariable>.GetEnumerator() {
    return new SimulationVariablesArrayEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new SimulationVariablesArrayEnumerator(this);
  }

  /// <summary>
  /// This strongly typed public GetEnumerator lets foreach use the nested enumerator directly
  /// rather than through an interface.
  /// </summary>
  public SimulationVariablesArrayEnumerator GetEnumerator() {
    return new SimulationVariablesArrayEnumerator(this);
  }

  /// <summary>
  /// Creates an empty native sequence that this wrapper owns.
  /// </summary>
  public SimulationVariablesArray() : this(mte_csharpPINVOKE.new_std_SimulationVariablesArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other into a new owned native sequence. A native error is raised here as the pending
  /// exception.
  /// </summary>
  public SimulationVariablesArray(SimulationVariablesArray other) : this(mte_csharpPINVOKE.new_std_SimulationVariablesArray__SWIG_1(SimulationVariablesArray.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_SimulationVariablesArray_Clear(swigCPtr);
  }

  /// <summary>
  /// Appends x through its handle, then rethrows any error the native side recorded.
  /// </summary>
  public void Add(ixrarix.mte.results.SimulationVariable x) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_Add(swigCPtr, ixrarix.mte.results.SimulationVariable.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, empty, capacity and reserve are the private native accessors behind Count, IsEmpty and
  /// Capacity.
  /// </summary>
  private uint size() {
    uint ret = mte_csharpPINVOKE.std_SimulationVariablesArray_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_SimulationVariablesArray_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_SimulationVariablesArray_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_reserve(swigCPtr, n);
  }

  public SimulationVariablesArray(int capacity) : this(mte_csharpPINVOKE.new_std_SimulationVariablesArray__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned pointer with ownership true, so disposing the result deletes that native
  /// object. CopyTo uses this.
  /// </summary>
  private ixrarix.mte.results.SimulationVariable getitemcopy(int index) {
    ixrarix.mte.results.SimulationVariable ret = new ixrarix.mte.results.SimulationVariable(mte_csharpPINVOKE.std_SimulationVariablesArray_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer with ownership false, so the result never deletes the element. The
  /// indexer, and through it the enumerator, use this.
  /// </summary>
  private ixrarix.mte.results.SimulationVariable getitem(int index) {
    ixrarix.mte.results.SimulationVariable ret = new ixrarix.mte.results.SimulationVariable(mte_csharpPINVOKE.std_SimulationVariablesArray_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.results.SimulationVariable val) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_setitem(swigCPtr, index, ixrarix.mte.results.SimulationVariable.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(SimulationVariablesArray values) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_AddRange(swigCPtr, SimulationVariablesArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native side becomes null; any other pointer becomes a new owning
  /// wrapper.
  /// </summary>
  public SimulationVariablesArray GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SimulationVariablesArray_GetRange(swigCPtr, index, count);
    SimulationVariablesArray ret = (cPtr == IntPtr.Zero) ? null : new SimulationVariablesArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.results.SimulationVariable x) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_Insert(swigCPtr, index, ixrarix.mte.results.SimulationVariable.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, SimulationVariablesArray values) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_InsertRange(swigCPtr, index, SimulationVariablesArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned sequence from the value's handle and count, or returns null if the native
  /// side gives back a zero pointer.
  /// </summary>
  public static SimulationVariablesArray Repeat(ixrarix.mte.results.SimulationVariable value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_SimulationVariablesArray_Repeat(ixrarix.mte.results.SimulationVariable.getCPtr(value), count);
    SimulationVariablesArray ret = (cPtr == IntPtr.Zero) ? null : new SimulationVariablesArray(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_SimulationVariablesArray_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, SimulationVariablesArray values) {
    mte_csharpPINVOKE.std_SimulationVariablesArray_SetRange(swigCPtr, index, SimulationVariablesArray.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Walks the sequence by index through the indexer, so each Current is a non-owning wrapper. A
  /// change in size counts as modification; changes that keep the size are not detected.
  /// </summary>
  public sealed class SimulationVariablesArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.results.SimulationVariable>
    {
      private SimulationVariablesArray collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public SimulationVariablesArrayEnumerator(SimulationVariablesArray collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        // Snapshot of Count, used by MoveNext and Reset to detect a change in size.
        currentSize = collectionRef.Count;
      }

      /// <summary>
      /// Checks run in this order: not started (-1), past the end, then a null currentObject, which
      /// MoveNext sets when it fails.
      /// </summary>
      public ixrarix.mte.results.SimulationVariable Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.results.SimulationVariable)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is below the size and the size still equals the
      /// snapshot. Three elements give indices 0, 1 and 2, and the next call returns false. If an
      /// element is removed partway, the size 2 no longer matches 3, so the next call returns
      /// false.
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
      /// Rewinds before checking, so the position is already reset even when this throws for a
      /// changed size.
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

  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

} // namespace std
