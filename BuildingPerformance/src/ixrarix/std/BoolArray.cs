/*
 * Wraps a native vector of bools behind a HandleRef and exposes it as a .NET list. Every read,
 * write, size query and range operation is a P/Invoke call through mte_csharpPINVOKE on swigCPtr,
 * and many of them then check SWIGPendingException and rethrow whatever the native side left
 * pending. swigCMemOwn decides ownership: when it is true, Dispose or the finalizer deletes the
 * native vector once and then zeroes the handle. BoolArrayEnumerator walks the list by index
 * through the indexer and stops early when the count changes. CopyTo and ToArray fetch elements
 * one at a time through getitemcopy.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
 
  public class BoolArray : IDisposable, IEnumerable, IList<bool> {
    /// <summary>
    /// Handle used by every native call; Dispose replaces it with a zero handle, so later calls
    /// pass IntPtr.Zero to the native side.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native vector; it is cleared before the delete call
    /// and by swigRelease, so one wrapper deletes its pointer at most once.
    /// </summary>
    protected bool swigCMemOwn;
    
    /// <summary>
    /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it;
    /// GetRange and Repeat pass true for the vectors the native side returns.
    /// </summary>
    internal BoolArray(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the raw handle; a null wrapper becomes a zero handle instead of throwing,
    /// which is how AddRange, InsertRange and SetRange pass a null argument on.
    /// </summary>
    internal static HandleRef getCPtr(BoolArray obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands ownership of the native vector to the caller: swigCMemOwn is cleared first so the
    /// following Dispose zeroes the handle without deleting, and the saved handle is returned.
    /// Throws when this wrapper does not own its memory; a null wrapper yields a zero handle.
    /// </summary>
    internal static HandleRef swigRelease(BoolArray obj) {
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
    /// Finalizer path, so an owned vector that was never disposed is still deleted.
    /// </summary>
    ~BoolArray() {
      Dispose(false);
    }

    /// <summary>
    /// SuppressFinalize comes after the delete so the finalizer does not run Dispose(false) again
    /// later.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock keeps an explicit Dispose and the finalizer from both deleting. A repeated call
    /// finds swigCMemOwn false and only zeroes the handle again. The disposing flag does not change
    /// what happens.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_BoolArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Creates an empty owned native vector through this(), then appends each element with Add.
    /// foreach casts every element to bool, so a non-bool element throws InvalidCastException after
    /// the earlier ones were already added.
    /// </summary>
    public BoolArray (System.Collections.IEnumerable c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (bool element in c) {
	this.Add(element);
      }
    }

    /// <summary>
    /// Same as the non-generic overload, without the per-element cast.
    /// </summary>
    public BoolArray (System.Collections.Generic.IEnumerable<bool> c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (bool element in c) {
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
    /// Both accessors go through getitem and setitem, so an error the native side records for a bad
    /// index comes back as that pending exception.
    /// </summary>
    public bool this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// The getter reports native capacity. The setter rejects negatives and values below Count,
    /// then reserves: with Count 10, setting 4 throws and setting 16 reserves room for 16.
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
    /// Native size narrowed to int; each read is a separate native call.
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

    public void CopyTo(bool[] array)
      {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(bool[] array, int arrayIndex)
      {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Every check runs before any element is copied, so a rejected call leaves array untouched.
    /// Example: Count 5, index 1, count 3, arrayIndex 2, array length 5; 1+3 ≤ 5 and 2+3 ≤ 5 both
    /// pass, and elements 1, 2, 3 land in slots 2, 3, 4. A count of 0 passes and copies nothing.
    /// </summary>
    public void CopyTo(int index, bool[] array, int arrayIndex, int count)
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
      // One native getitemcopy call per element.
      for (int i=0; i<count; i++)
	array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// An empty vector yields a zero-length array, because CopyTo then runs with count 0.
    /// </summary>
    public bool[] ToArray()
      {
        bool[] array = new bool[this.Count];
      this.CopyTo(array);
          return array;
    }

    IEnumerator<bool> System.Collections.Generic.IEnumerable<bool>.GetEnumerator() {
      return new BoolArrayEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new BoolArrayEnumerator(this);
    }

    /// <summary>
    /// The public typed overload lets foreach over a BoolArray bind to BoolArrayEnumerator
    /// directly; both explicit interface versions return the same enumerator type.
    /// </summary>
    public BoolArrayEnumerator GetEnumerator() {
      return new BoolArrayEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class BoolArrayEnumerator : IEnumerator, IEnumerator<bool>, IDisposable
    {
      private BoolArray collectionRef;
      private int currentIndex;
      /// <summary>
      /// Boxed value of the current element; null means the enumerator is not on an element, and
      /// Current then throws.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare the live count against it to
      /// notice a size change.
      /// </summary>
      private int currentSize;
      public BoolArrayEnumerator(BoolArray collection)  {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public bool Current {
        // The checks run in order: not started (index -1), past the captured size, then no stored
        // value. Only a value stored by a successful MoveNext is returned.
        get {
          if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
          return (bool)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is below the live count and that count still equals the
      /// captured one. A size change makes it return false rather than throw. With 3 elements it
      /// yields indices 0, 1, 2 and then returns false.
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
      /// Rewinds to before the first element first, then throws if the count differs from the
      /// captured one; the rewind holds either way.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the enumerator holds no native resource of its own.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }
    /// <summary>
    /// New empty native vector, owned by this wrapper.
    /// </summary>
    public BoolArray() : this(mte_csharpPINVOKE.new_std_BoolArray__SWIG_0(), true) {
    }

    /// <summary>
    /// The pointer returned for other's handle is owned by this wrapper; a null other is passed as
    /// a zero handle, and any native error is rethrown.
    /// </summary>
    public BoolArray(BoolArray other) : this(mte_csharpPINVOKE.new_std_BoolArray__SWIG_1(BoolArray.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      mte_csharpPINVOKE.std_BoolArray_Clear(swigCPtr);
    }

    public void Add(bool x) {
      mte_csharpPINVOKE.std_BoolArray_Add(swigCPtr, x);
    }

    private uint size() {
      uint ret = mte_csharpPINVOKE.std_BoolArray_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_BoolArray_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_BoolArray_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_BoolArray_reserve(swigCPtr, n);
    }

  /// <summary>
  /// The initial capacity goes straight to the native constructor; the result is owned, and a
  /// pending native exception is rethrown.
  /// </summary>
  public BoolArray(int capacity) : this(mte_csharpPINVOKE.new_std_BoolArray__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// getitemcopy serves CopyTo while getitem serves the indexer and the enumerator; both rethrow
    /// a pending native exception before returning.
    /// </summary>
    private bool getitemcopy(int index) {
      bool ret = mte_csharpPINVOKE.std_BoolArray_getitemcopy(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool getitem(int index) {
      bool ret = mte_csharpPINVOKE.std_BoolArray_getitem(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, bool val) {
      mte_csharpPINVOKE.std_BoolArray_setitem(swigCPtr, index, val);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(BoolArray values) {
      mte_csharpPINVOKE.std_BoolArray_AddRange(swigCPtr, BoolArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Wraps the native result as a new owned vector, or null when the pointer is zero; a pending
    /// exception is thrown after the wrapper is built.
    /// </summary>
    public BoolArray GetRange(int index, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_BoolArray_GetRange(swigCPtr, index, count);
      BoolArray ret = (cPtr == IntPtr.Zero) ? null : new BoolArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, bool x) {
      mte_csharpPINVOKE.std_BoolArray_Insert(swigCPtr, index, x);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, BoolArray values) {
      mte_csharpPINVOKE.std_BoolArray_InsertRange(swigCPtr, index, BoolArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_BoolArray_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_BoolArray_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory for a new owned vector of count entries equal to value, or null on a zero
    /// pointer.
    /// </summary>
    public static BoolArray Repeat(bool value, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_BoolArray_Repeat(value, count);
      BoolArray ret = (cPtr == IntPtr.Zero) ? null : new BoolArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike the ranged overload, this one does not check for a pending native exception.
    /// </summary>
    public void Reverse() {
      mte_csharpPINVOKE.std_BoolArray_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_BoolArray_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, BoolArray values) {
      mte_csharpPINVOKE.std_BoolArray_SetRange(swigCPtr, index, BoolArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Contains, IndexOf, LastIndexOf and Remove are single native calls with no pending-exception
    /// check, and their results are returned unchanged.
    /// </summary>
    public bool Contains(bool value) {
      bool ret = mte_csharpPINVOKE.std_BoolArray_Contains(swigCPtr, value);
      return ret;
    }

    public int IndexOf(bool value) {
      int ret = mte_csharpPINVOKE.std_BoolArray_IndexOf(swigCPtr, value);
      return ret;
    }

    public int LastIndexOf(bool value) {
      int ret = mte_csharpPINVOKE.std_BoolArray_LastIndexOf(swigCPtr, value);
      return ret;
    }

    public bool Remove(bool value) {
      bool ret = mte_csharpPINVOKE.std_BoolArray_Remove(swigCPtr, value);
      return ret;
    }

  }

}
