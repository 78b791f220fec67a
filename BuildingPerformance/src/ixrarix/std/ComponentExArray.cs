/*
 * Presents a native array of ComponentEx values as a growable .NET list, passing each operation
 * through mte_csharpPINVOKE together with the handle held in swigCPtr. The swigCMemOwn flag
 * decides whether Dispose or the finalizer deletes the native storage, and swigRelease can hand
 * that duty to another owner. After most native calls, an exception recorded on the native side
 * during the call is rethrown in managed code through SWIGPendingException. The indexer and the
 * nested enumerator return wrappers that do not own their element, while CopyTo and ToArray return
 * owning copies from getitemcopy.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

  public class ComponentExArray : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.hvac.ComponentEx> {
    /// <summary>
    /// Handle to the native array; HandleRef keeps this wrapper reachable for the length of each
    /// native call, and Dispose sets the handle to zero.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native array; the public constructors pass true, and
    /// swigRelease and Dispose clear it so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer as given; GetRange and Repeat use it with true, so the new
    /// wrapper owns what the native call returned.
    /// </summary>
    internal ComponentExArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ComponentExArray obj) {
      // A null wrapper becomes a zero handle, so callers such as AddRange pass a null pointer to
      // native code instead of failing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Moves ownership to the caller: the flag is cleared before Dispose, so Dispose only zeroes
    /// the handle without deleting, and the handle taken beforehand is returned; a wrapper that
    /// does not own its memory throws.
    /// </summary>
    internal static HandleRef swigRelease(ComponentExArray obj) {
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
    /// The finalizer takes the same path with disposing false; nothing in Dispose(bool) depends on
    /// that argument.
    /// </summary>
    ~ComponentExArray() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock keeps an explicit Dispose and other Dispose calls on this object from
      // interleaving, and the zero-handle check makes a second Dispose do nothing.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_std_ComponentExArray(swigCPtr);
          }
          // The handle is zeroed even when the memory was not owned, so the wrapper no longer
          // refers to the native array after disposal.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Starts from an empty owned array and appends item by item; an element in the non-generic
    /// sequence that is not a ComponentEx makes the foreach cast throw InvalidCastException.
    /// </summary>
    public ComponentExArray(IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.hvac.ComponentEx element in c) {
        this.Add(element);
      }
    }

    public ComponentExArray(IEnumerable<ixrarix.mte.hvac.ComponentEx> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.hvac.ComponentEx element in c) {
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
    /// get returns a wrapper built with owning false, so disposing it leaves the stored element
    /// alone; set passes the value's handle to the native setitem.
    /// </summary>
    public ixrarix.mte.hvac.ComponentEx this[int index]  {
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
        // Negative values and values below Count are rejected; the negative test runs first, so
        // the uint cast only sees non-negative values. Example: with Count 5, setting 3 throws and
        // setting 10 calls reserve(10).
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

    public void CopyTo(ixrarix.mte.hvac.ComponentEx[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ixrarix.mte.hvac.ComponentEx[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Example: Count 4, index 1, count 3 passes because 1+3 is not above 4, while count 4 throws.
    /// Each slot gets an owning copy from getitemcopy, so the array's contents stay independent of
    /// later changes here.
    /// </summary>
    public void CopyTo(int index, ixrarix.mte.hvac.ComponentEx[] array, int arrayIndex, int count)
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
    /// The array is sized from Count and filled by CopyTo; an empty list gives a zero-length array.
    /// </summary>
    public ixrarix.mte.hvac.ComponentEx[] ToArray() {
      ixrarix.mte.hvac.ComponentEx[] array = new ixrarix.mte.hvac.ComponentEx[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<ixrarix.mte.hvac.ComponentEx> global::System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.ComponentEx>.GetEnumerator() {
      return new ComponentExArrayEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ComponentExArrayEnumerator(this);
    }

    /// <summary>
    /// Returning the concrete enumerator type lets foreach on this class use it directly without
    /// the interface.
    /// </summary>
    public ComponentExArrayEnumerator GetEnumerator() {
      return new ComponentExArrayEnumerator(this);
    }

    public ComponentExArray()
      : this(mte_csharpPINVOKE.new_std_ComponentExArray__SWIG_0(), true) {
    }

    /// <summary>
    /// A null other reaches native code as a zero handle; any exception raised there is rethrown
    /// after the base constructor has already stored the returned pointer.
    /// </summary>
    public ComponentExArray(ComponentExArray other)
      : this(mte_csharpPINVOKE.new_std_ComponentExArray__SWIG_1(ComponentExArray.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// No pending-exception check follows, unlike Add.
    /// </summary>
    public void Clear() {
      mte_csharpPINVOKE.std_ComponentExArray_Clear(swigCPtr);
    }

    public void Add(ixrarix.mte.hvac.ComponentEx x) {
      mte_csharpPINVOKE.std_ComponentExArray_Add(swigCPtr, ixrarix.mte.hvac.ComponentEx.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = mte_csharpPINVOKE.std_ComponentExArray_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_ComponentExArray_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_ComponentExArray_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_ComponentExArray_reserve(swigCPtr, n);
    }

    /// <summary>
    /// Creates an empty owned array with the given capacity reserved; a native failure, such as an
    /// invalid capacity, comes back through the pending-exception check.
    /// </summary>
    public ComponentExArray(int capacity)
      : this(mte_csharpPINVOKE.new_std_ComponentExArray__SWIG_2(capacity), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    private ixrarix.mte.hvac.ComponentEx getitemcopy(int index) {
      // Owning true: the returned wrapper deletes its own copy when disposed.
      ixrarix.mte.hvac.ComponentEx ret = new ixrarix.mte.hvac.ComponentEx(mte_csharpPINVOKE.std_ComponentExArray_getitemcopy(swigCPtr, index), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private ixrarix.mte.hvac.ComponentEx getitem(int index) {
      // Owning false: the element's storage stays with this array, so disposing the returned
      // wrapper does not delete it.
      ixrarix.mte.hvac.ComponentEx ret = new ixrarix.mte.hvac.ComponentEx(mte_csharpPINVOKE.std_ComponentExArray_getitem(swigCPtr, index), false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, ixrarix.mte.hvac.ComponentEx val) {
      mte_csharpPINVOKE.std_ComponentExArray_setitem(swigCPtr, index, ixrarix.mte.hvac.ComponentEx.getCPtr(val));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(ComponentExArray values) {
      mte_csharpPINVOKE.std_ComponentExArray_AddRange(swigCPtr, ComponentExArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public ComponentExArray GetRange(int index, int count) {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ComponentExArray_GetRange(swigCPtr, index, count);
      // A zero pointer from native code gives null; any other pointer gives a new wrapper that
      // owns the range.
      ComponentExArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new ComponentExArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, ixrarix.mte.hvac.ComponentEx x) {
      mte_csharpPINVOKE.std_ComponentExArray_Insert(swigCPtr, index, ixrarix.mte.hvac.ComponentEx.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, ComponentExArray values) {
      mte_csharpPINVOKE.std_ComponentExArray_InsertRange(swigCPtr, index, ComponentExArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_ComponentExArray_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_ComponentExArray_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory: the array holds count entries built from value and owned by the returned
    /// wrapper.
    /// </summary>
    public static ComponentExArray Repeat(ixrarix.mte.hvac.ComponentEx value, int count) {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ComponentExArray_Repeat(ixrarix.mte.hvac.ComponentEx.getCPtr(value), count);
      ComponentExArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new ComponentExArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      // No pending-exception check follows, unlike the ranged overload.
      mte_csharpPINVOKE.std_ComponentExArray_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_ComponentExArray_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, ComponentExArray values) {
      mte_csharpPINVOKE.std_ComponentExArray_SetRange(swigCPtr, index, ComponentExArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Records Count when created and stops as soon as the live Count differs, so adding or
    /// removing items during a loop ends it; replacing an item through the indexer keeps Count the
    /// same and is not detected.
    /// </summary>
    public sealed class ComponentExArrayEnumerator : System.Collections.IEnumerator, IEnumerator<ixrarix.mte.hvac.ComponentEx>
    {
      
      private ComponentExArray collectionRef;
      private int currentIndex;
      /// <summary>
      /// Null means the enumerator is not positioned on an element, either before the first move or
      /// after a failed one.
      /// </summary>
      private object currentObject;
      private int currentSize;

      public ComponentExArrayEnumerator(ComponentExArray collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.hvac.ComponentEx Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          // For example, with currentSize 3, index 3 would be past the end; MoveNext never moves
          // the index that far, so in practice the null check below is what reports a finished or
          // broken loop.
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.hvac.ComponentEx)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example: with 3 items, the index moves -1, 0, 1, 2 and the fourth call fails; if an Add
        // raised Count to 4, the sizes differ and the loop stops early.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Each step fetches a non-owning wrapper through the indexer.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        // The position is cleared before the size check, so even when this throws the enumerator
        // is already back at the start.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        // Only clears the position; the collection itself is not disposed.
        currentIndex = -1;
        currentObject = null;
      }
    }

  }

}
