/*
 * Presents a native vector of MasterRecordEntry objects, reached through the swigCPtr handle, as a
 * growable .NET list with indexing, ranges and enumeration. Each member passes the handle to a
 * matching mte_csharpPINVOKE function, and most then rethrow any exception the native call left in
 * SWIGPendingException. The swigCMemOwn flag decides whether Dispose or the finalizer deletes the
 * native vector, and swigRelease hands that duty to a caller. The nested enumerator reads items by
 * index through the indexer and ends early once the live Count differs from the Count it saw when
 * it was created.
 */
namespace ixrarix.std {

using System;
using System.Runtime.InteropServices;

public class MasterRecordVector : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<ixrarix.mte.project.MasterRecordEntry>
 {
  /// <summary>
  /// Wraps an existing native pointer; with cMemoryOwn true this wrapper becomes responsible for
  /// deleting it, which is how GetRange, Repeat and the public constructors use it.
  /// </summary>
  internal MasterRecordVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers such as AddRange or the copy constructor pass
  /// a null pointer on instead of failing here.
  /// </summary>
  internal static HandleRef getCPtr(MasterRecordVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears swigCMemOwn before Dispose, so Dispose zeroes this wrapper's handle without deleting
  /// the native vector, and the returned handle is left as the one live reference. A non-owning
  /// wrapper throws, and null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(MasterRecordVector obj) {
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
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~MasterRecordVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock makes the check-and-delete atomic, so concurrent calls cannot both delete. Once the
  /// handle is zero, repeated calls do nothing; a non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_MasterRecordVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty owned vector and appends in order; the typed foreach casts each element,
  /// so a non-MasterRecordEntry element throws InvalidCastException partway through.
  /// </summary>
  public MasterRecordVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.project.MasterRecordEntry element in c) {
      this.Add(element);
    }
  }

  public MasterRecordVector(System.Collections.Generic.IEnumerable<ixrarix.mte.project.MasterRecordEntry> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.project.MasterRecordEntry element in c) {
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

  public ixrarix.mte.project.MasterRecordEntry this[int index]  {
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
    // Rejects negatives and values below the current Count; with Count 5, setting 3 throws, while
    // 8 reserves room for at least 8 items.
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

  public void CopyTo(ixrarix.mte.project.MasterRecordEntry[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.project.MasterRecordEntry[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates both ranges before copying anything; with Count 4, index 1 and count 3 pass because
  /// 1+3 is at most 4, but count 4 throws. Each element comes from getitemcopy, so the array holds
  /// wrappers that own their native objects.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.project.MasterRecordEntry[] array, int arrayIndex, int count)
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
  /// An empty vector gives a zero-length array, since the loop in CopyTo never runs.
  /// </summary>
  public ixrarix.mte.project.MasterRecordEntry[] ToArray() {
    ixrarix.mte.project.MasterRecordEntry[] array = new ixrarix.mte.project.MasterRecordEntry[this.Count];
    this.CopyTo(array);
    return array;
  }

  System.Collections.Generic.IEnumerator<ixrarix.mte.project.MasterRecordEntry> System.Collections.Generic.IEnumerable<ixrarix.mte.project.MasterRecordEntry>.GetEnumerator() {
    return new MasterRecordVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new MasterRecordVectorEnumerator(this);
  }

  /// <summary>
  /// Each enumerator is new and records Count at creation, so independent loops over the same
  /// vector do not share position.
  /// </summary>
  public MasterRecordVectorEnumerator GetEnumerator() {
    return new MasterRecordVectorEnumerator(this);
  }

  /// <summary>
  /// Every public constructor starts from an owned native vector; the IEnumerable constructors
  /// chain here and then Add each item.
  /// </summary>
  public MasterRecordVector() : this(mte_csharpPINVOKE.new_std_MasterRecordVector__SWIG_0(), true) {
  }

  public MasterRecordVector(MasterRecordVector other) : this(mte_csharpPINVOKE.new_std_MasterRecordVector__SWIG_1(MasterRecordVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_MasterRecordVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes x's handle rather than the managed object. Like the other fallible calls below, it
  /// turns a native error left pending into a .NET exception right after the call returns.
  /// </summary>
  public void Add(ixrarix.mte.project.MasterRecordEntry x) {
    mte_csharpPINVOKE.std_MasterRecordVector_Add(swigCPtr, ixrarix.mte.project.MasterRecordEntry.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_MasterRecordVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_MasterRecordVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_MasterRecordVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_MasterRecordVector_reserve(swigCPtr, n);
  }

  public MasterRecordVector(int capacity) : this(mte_csharpPINVOKE.new_std_MasterRecordVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the result with ownership true, so disposing or finalizing the returned item deletes its
  /// native object; CopyTo and ToArray rely on this.
  /// </summary>
  private ixrarix.mte.project.MasterRecordEntry getitemcopy(int index) {
    ixrarix.mte.project.MasterRecordEntry ret = new ixrarix.mte.project.MasterRecordEntry(mte_csharpPINVOKE.std_MasterRecordVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the result with ownership false, so the returned item never deletes its native object;
  /// the indexer getter and the enumerator return items made this way.
  /// </summary>
  private ixrarix.mte.project.MasterRecordEntry getitem(int index) {
    ixrarix.mte.project.MasterRecordEntry ret = new ixrarix.mte.project.MasterRecordEntry(mte_csharpPINVOKE.std_MasterRecordVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.project.MasterRecordEntry val) {
    mte_csharpPINVOKE.std_MasterRecordVector_setitem(swigCPtr, index, ixrarix.mte.project.MasterRecordEntry.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(MasterRecordVector values) {
    mte_csharpPINVOKE.std_MasterRecordVector_AddRange(swigCPtr, MasterRecordVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public MasterRecordVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_MasterRecordVector_GetRange(swigCPtr, index, count);
    // A zero pointer from native code yields null; any other result becomes a new vector that owns
    // the returned memory.
    MasterRecordVector ret = (cPtr == IntPtr.Zero) ? null : new MasterRecordVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.project.MasterRecordEntry x) {
    mte_csharpPINVOKE.std_MasterRecordVector_Insert(swigCPtr, index, ixrarix.mte.project.MasterRecordEntry.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, MasterRecordVector values) {
    mte_csharpPINVOKE.std_MasterRecordVector_InsertRange(swigCPtr, index, MasterRecordVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_MasterRecordVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_MasterRecordVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static MasterRecordVector Repeat(ixrarix.mte.project.MasterRecordEntry value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_MasterRecordVector_Repeat(ixrarix.mte.project.MasterRecordEntry.getCPtr(value), count);
    // As in GetRange, a zero pointer gives null, and otherwise the new vector owns the native
    // result.
    MasterRecordVector ret = (cPtr == IntPtr.Zero) ? null : new MasterRecordVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_MasterRecordVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_MasterRecordVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, MasterRecordVector values) {
    mte_csharpPINVOKE.std_MasterRecordVector_SetRange(swigCPtr, index, MasterRecordVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Enumerator that reads items by position and stops early when the vector's count changes during
  /// the loop.
  /// </summary>
  public sealed class MasterRecordVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.project.MasterRecordEntry>
    {
      private MasterRecordVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public MasterRecordVectorEnumerator(MasterRecordVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        // Only the count is compared later, so replacing an item through the indexer keeps the
        // enumeration going.
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.project.MasterRecordEntry Current {
        // When MoveNext returns false at the end, currentIndex stays on the last item and
        // currentObject is null. For example, with 2 items, Current after the third MoveNext
        // throws the "Collection modified." exception.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.project.MasterRecordEntry)currentObject;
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
        // Advances only while the next index is below the live Count and that Count still equals
        // the snapshot. With a snapshot of 3, an Add after two items makes Count 4, so MoveNext
        // returns false instead of throwing.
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
      /// Position is cleared before the count check, so the enumerator is back at the start even
      /// when Reset throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Clears only the position; the vector and its native memory are untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Becomes a zero handle after Dispose or swigRelease; later calls then pass that zero handle to
  /// native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native vector; Dispose and swigRelease clear it.
  /// </summary>
  protected bool swigCMemOwn;
}

} // namespace std
