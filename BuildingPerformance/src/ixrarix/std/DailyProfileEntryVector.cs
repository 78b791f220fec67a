/*
 * Presents a native vector of ProfileDayValue items as a growable managed list. Each member
 * forwards to an mte_csharpPINVOKE entry point using the handle, and most then rethrow an
 * exception the native call left pending. Element access comes in two forms: the indexer wraps
 * elements without owning them, while CopyTo and ToArray produce owned copies. swigCMemOwn
 * controls whether disposal or swigRelease deletes the vector. Enumeration runs by index against a
 * Count snapshot.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class DailyProfileEntryVector : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileDayValue>
 {
  internal DailyProfileEntryVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DailyProfileEntryVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native vector to the caller, which is allowed only if this wrapper
  /// owns it. Clearing the flag before Dispose makes Dispose zero the handle without deleting, and
  /// the saved handle is returned. Null maps to a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DailyProfileEntryVector obj) {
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

  ~DailyProfileEntryVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on the instance, an owned nonzero handle is passed to the delete call after the
  /// flag is cleared, and the handle is zeroed either way. A second call therefore finds a zero
  /// handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_DailyProfileEntryVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to this() for an empty owning vector and then calls Add for each item. The foreach
  /// casts each untyped item, so a foreign type throws InvalidCastException.
  /// </summary>
  public DailyProfileEntryVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.profiles.ProfileDayValue element in c) {
      this.Add(element);
    }
  }

  public DailyProfileEntryVector(System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileDayValue> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.profiles.ProfileDayValue element in c) {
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
  /// The getter returns getitem's non-owning wrapper, and the setter hands the value's handle to
  /// setitem. A native-side error for the index is rethrown by the pending-exception check.
  /// </summary>
  public ixrarix.mte.profiles.ProfileDayValue this[int index]  {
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
      // Rejects negative values and values below the current size: with 6 elements, 4 throws,
      // while 12 reaches reserve as 12. Testing value < 0 first matters, because (uint)-1 is huge
      // and would pass the size test.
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

  public void CopyTo(ixrarix.mte.profiles.ProfileDayValue[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.profiles.ProfileDayValue[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All checks run before the first copy, so invalid arguments leave the array unchanged. Copies
  /// come from getitemcopy and are stored through SetValue.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.profiles.ProfileDayValue[] array, int arrayIndex, int count)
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
    // For example, Count 3 with index 1 and count 3 gives 4, which exceeds 3, so this throws.
    // Index 0 with count 3 copies all three elements.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// Sizes the array to Count and fills it through CopyTo, so an empty vector returns an empty
  /// array of owned copies.
  /// </summary>
  public ixrarix.mte.profiles.ProfileDayValue[] ToArray() {
    ixrarix.mte.profiles.ProfileDayValue[] array = new ixrarix.mte.profiles.ProfileDayValue[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.profiles.ProfileDayValue> System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileDayValue>.GetEnumerator() {
    return new DailyProfileEntryVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new DailyProfileEntryVectorEnumerator(this);
  }

  /// <summary>
  /// foreach on a DailyProfileEntryVector variable uses this typed overload, and interface-typed
  /// callers get the explicit ones above. All three return the same kind of enumerator.
  /// </summary>
  public DailyProfileEntryVectorEnumerator GetEnumerator() {
    return new DailyProfileEntryVectorEnumerator(this);
  }

  public DailyProfileEntryVector() : this(mte_csharpPINVOKE.new_std_DailyProfileEntryVector__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other reaches the native copy as a zero handle, and any error it reports is rethrown
  /// after construction.
  /// </summary>
  public DailyProfileEntryVector(DailyProfileEntryVector other) : this(mte_csharpPINVOKE.new_std_DailyProfileEntryVector__SWIG_1(DailyProfileEntryVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.profiles.ProfileDayValue x) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_Add(swigCPtr, ixrarix.mte.profiles.ProfileDayValue.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_DailyProfileEntryVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_DailyProfileEntryVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_DailyProfileEntryVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_reserve(swigCPtr, n);
  }

  public DailyProfileEntryVector(int capacity) : this(mte_csharpPINVOKE.new_std_DailyProfileEntryVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The true flag makes each returned copy owned, so its own Dispose or finalizer deletes it
  /// regardless of the vector.
  /// </summary>
  private ixrarix.mte.profiles.ProfileDayValue getitemcopy(int index) {
    ixrarix.mte.profiles.ProfileDayValue ret = new ixrarix.mte.profiles.ProfileDayValue(mte_csharpPINVOKE.std_DailyProfileEntryVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The false flag means this wrapper never deletes the element pointer it is given.
  /// </summary>
  private ixrarix.mte.profiles.ProfileDayValue getitem(int index) {
    ixrarix.mte.profiles.ProfileDayValue ret = new ixrarix.mte.profiles.ProfileDayValue(mte_csharpPINVOKE.std_DailyProfileEntryVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.profiles.ProfileDayValue val) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_setitem(swigCPtr, index, ixrarix.mte.profiles.ProfileDayValue.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(DailyProfileEntryVector values) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_AddRange(swigCPtr, DailyProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public DailyProfileEntryVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_DailyProfileEntryVector_GetRange(swigCPtr, index, count);
    // A zero result pointer maps to null, and anything else becomes a new owning vector.
    DailyProfileEntryVector ret = (cPtr == IntPtr.Zero) ? null : new DailyProfileEntryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.profiles.ProfileDayValue x) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_Insert(swigCPtr, index, ixrarix.mte.profiles.ProfileDayValue.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, DailyProfileEntryVector values) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_InsertRange(swigCPtr, index, DailyProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static DailyProfileEntryVector Repeat(ixrarix.mte.profiles.ProfileDayValue value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_DailyProfileEntryVector_Repeat(ixrarix.mte.profiles.ProfileDayValue.getCPtr(value), count);
    DailyProfileEntryVector ret = (cPtr == IntPtr.Zero) ? null : new DailyProfileEntryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, DailyProfileEntryVector values) {
    mte_csharpPINVOKE.std_DailyProfileEntryVector_SetRange(swigCPtr, index, DailyProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Steps through the vector by index and treats any change in Count since creation as
  /// modification. Current holds the indexer's non-owning wrapper.
  /// </summary>
  public sealed class DailyProfileEntryVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.profiles.ProfileDayValue>
    {
      private DailyProfileEntryVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public DailyProfileEntryVectorEnumerator(DailyProfileEntryVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public ixrarix.mte.profiles.ProfileDayValue Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.profiles.ProfileDayValue)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Moves on only while the next index is below the size and the size equals the snapshot.
        // If an enumerator made over 2 elements sees a RemoveAt drop Count to 1, the next call
        // returns false and nulls currentObject, so Current throws "Collection modified.".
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
        // The index is cleared but currentSize is kept. While Count still differs from it, Reset
        // throws and MoveNext returns false.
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
  /// The handle and ownership flag that all members above use. When swigCMemOwn is true, disposal
  /// of this wrapper performs the native delete.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

} // namespace std
