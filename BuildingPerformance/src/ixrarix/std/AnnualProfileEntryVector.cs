/*
 * Gives managed code a list-like view over a native vector of ProfileAnnualEntry items reached
 * through a HandleRef. Every read, write and resize goes through an mte_csharpPINVOKE entry point,
 * and most calls then rethrow any pending exception raised during the native call. The swigCMemOwn
 * flag decides whether Dispose, the finalizer or swigRelease delete the vector. The indexer yields
 * non-owning element wrappers, while CopyTo and ToArray build owning copies. The nested enumerator
 * snapshots Count and stops once the size changes.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class AnnualProfileEntryVector : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileAnnualEntry>
 {
  internal AnnualProfileEntryVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AnnualProfileEntryVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native vector to a caller that will own it, and only an owning wrapper may be
  /// released. The flag is cleared before Dispose, so Dispose just zeroes this wrapper's handle
  /// without deleting anything, and the saved handle is returned. A null argument yields a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(AnnualProfileEntryVector obj) {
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

  ~AnnualProfileEntryVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on the instance. The delete call is made only when the handle is nonzero and
  /// the wrapper owns it. The flag is cleared before the call and the handle zeroed after it, so a
  /// repeated Dispose finds a zero handle and returns.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_AnnualProfileEntryVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty owning vector through this() and appends each element with Add. Because
  /// the source is untyped, an element that is not a ProfileAnnualEntry makes the foreach cast
  /// throw InvalidCastException.
  /// </summary>
  public AnnualProfileEntryVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.profiles.ProfileAnnualEntry element in c) {
      this.Add(element);
    }
  }

  public AnnualProfileEntryVector(System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileAnnualEntry> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.profiles.ProfileAnnualEntry element in c) {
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
  /// Reads go through getitem, whose wrapper is built with ownership false. Writes pass the value's
  /// handle to setitem. Any error the native side reports for the index is rethrown by the
  /// pending-exception check.
  /// </summary>
  public ixrarix.mte.profiles.ProfileAnnualEntry this[int index]  {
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
      // The new capacity may be neither negative nor smaller than the current size. With 10
      // elements, a value of 8 throws ArgumentOutOfRangeException, while 16 is passed to reserve.
      // The negative test must come first, because casting -1 to uint gives a huge value that
      // would pass the size test.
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

  public void CopyTo(ixrarix.mte.profiles.ProfileAnnualEntry[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.profiles.ProfileAnnualEntry[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Every argument is checked before anything is copied, so a failed call leaves the array
  /// untouched. Each slot then gets an owning copy from getitemcopy through SetValue.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.profiles.ProfileAnnualEntry[] array, int arrayIndex, int count)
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
    // With Count 5, index 2 and count 4, index+count is 6, which exceeds 5, so this throws. Index
    // 1 with count 4 reaches exactly 5 and copies elements 1 to 4.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The array is sized to Count before copying, so an empty vector yields an empty array. Each
  /// element is a separately owned copy, not the non-owning wrapper the indexer returns.
  /// </summary>
  public ixrarix.mte.profiles.ProfileAnnualEntry[] ToArray() {
    ixrarix.mte.profiles.ProfileAnnualEntry[] array = new ixrarix.mte.profiles.ProfileAnnualEntry[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.profiles.ProfileAnnualEntry> System.Collections.Generic.IEnumerable<ixrarix.mte.profiles.ProfileAnnualEntry>.GetEnumerator() {
    return new AnnualProfileEntryVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new AnnualProfileEntryVectorEnumerator(this);
  }

  /// <summary>
  /// foreach over a variable of this class binds to this public overload, and callers holding only
  /// an interface reach the explicit versions above. All three build the same enumerator.
  /// </summary>
  public AnnualProfileEntryVectorEnumerator GetEnumerator() {
    return new AnnualProfileEntryVectorEnumerator(this);
  }

  public AnnualProfileEntryVector() : this(mte_csharpPINVOKE.new_std_AnnualProfileEntryVector__SWIG_0(), true) {
  }

  /// <summary>
  /// getCPtr turns a null other into a zero handle, and any error the native copy reports is
  /// rethrown here.
  /// </summary>
  public AnnualProfileEntryVector(AnnualProfileEntryVector other) : this(mte_csharpPINVOKE.new_std_AnnualProfileEntryVector__SWIG_1(AnnualProfileEntryVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.profiles.ProfileAnnualEntry x) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_Add(swigCPtr, ixrarix.mte.profiles.ProfileAnnualEntry.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_AnnualProfileEntryVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_AnnualProfileEntryVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_AnnualProfileEntryVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_reserve(swigCPtr, n);
  }

  public AnnualProfileEntryVector(int capacity) : this(mte_csharpPINVOKE.new_std_AnnualProfileEntryVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owning wrapper (true), so each copy is deleted by its own wrapper's Dispose or
  /// finalizer, independently of the vector.
  /// </summary>
  private ixrarix.mte.profiles.ProfileAnnualEntry getitemcopy(int index) {
    ixrarix.mte.profiles.ProfileAnnualEntry ret = new ixrarix.mte.profiles.ProfileAnnualEntry(mte_csharpPINVOKE.std_AnnualProfileEntryVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a non-owning wrapper (false) around the pointer the native getitem returns, so this
  /// wrapper never passes that pointer to a delete call.
  /// </summary>
  private ixrarix.mte.profiles.ProfileAnnualEntry getitem(int index) {
    ixrarix.mte.profiles.ProfileAnnualEntry ret = new ixrarix.mte.profiles.ProfileAnnualEntry(mte_csharpPINVOKE.std_AnnualProfileEntryVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.profiles.ProfileAnnualEntry val) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_setitem(swigCPtr, index, ixrarix.mte.profiles.ProfileAnnualEntry.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(AnnualProfileEntryVector values) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_AddRange(swigCPtr, AnnualProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public AnnualProfileEntryVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_AnnualProfileEntryVector_GetRange(swigCPtr, index, count);
    // A zero pointer from the native call becomes null; otherwise the result is a new vector that
    // this wrapper owns.
    AnnualProfileEntryVector ret = (cPtr == IntPtr.Zero) ? null : new AnnualProfileEntryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.profiles.ProfileAnnualEntry x) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_Insert(swigCPtr, index, ixrarix.mte.profiles.ProfileAnnualEntry.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AnnualProfileEntryVector values) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_InsertRange(swigCPtr, index, AnnualProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static AnnualProfileEntryVector Repeat(ixrarix.mte.profiles.ProfileAnnualEntry value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_AnnualProfileEntryVector_Repeat(ixrarix.mte.profiles.ProfileAnnualEntry.getCPtr(value), count);
    AnnualProfileEntryVector ret = (cPtr == IntPtr.Zero) ? null : new AnnualProfileEntryVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AnnualProfileEntryVector values) {
    mte_csharpPINVOKE.std_AnnualProfileEntryVector_SetRange(swigCPtr, index, AnnualProfileEntryVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Walks the vector by index, using the size fixed at creation as its guard against changes. Each
  /// Current is the non-owning wrapper the indexer returns.
  /// </summary>
  public sealed class AnnualProfileEntryVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.profiles.ProfileAnnualEntry>
    {
      private AnnualProfileEntryVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public AnnualProfileEntryVectorEnumerator(AnnualProfileEntryVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public ixrarix.mte.profiles.ProfileAnnualEntry Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.profiles.ProfileAnnualEntry)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Advances only while the next index is in range and the size still matches the snapshot.
        // If an enumerator made over 3 elements sees an Add raise Count to 4, the next call
        // returns false and clears currentObject, so Current then throws "Collection modified.".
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
        // The position is reset but the snapshot is not refreshed. While the size differs from the
        // snapshot, Reset throws and MoveNext keeps returning false.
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
  /// The native handle and ownership flag used by every member above. When swigCMemOwn is true,
  /// this wrapper is the one that makes the delete call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
}

} // namespace std
