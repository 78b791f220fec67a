/*
 * Presents a native array of Component values as a growable .NET list; each member sends the
 * handle held in swigCPtr through mte_csharpPINVOKE. Whether Dispose or the finalizer deletes the
 * native storage depends on swigCMemOwn, which swigRelease can clear to give the storage to
 * another owner. Most native calls are followed by a check that rethrows any exception recorded on
 * the native side. Reads through the indexer and the nested enumerator give wrappers that do not
 * own their element, while CopyTo and ToArray give owning copies made by getitemcopy.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

  public class ComponentsArray : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.hvac.Component> {
    /// <summary>
    /// Handle to the native array; HandleRef keeps this wrapper alive across each native call, and
    /// the handle becomes zero once disposed.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Marks whether this wrapper deletes the native array; public constructors set it true, and it
    /// is cleared before deletion so the delete runs at most once.
    /// </summary>
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps a pointer already returned by native code; GetRange and Repeat call it with true so
    /// the result owns its storage.
    /// </summary>
    internal ComponentsArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ComponentsArray obj) {
      // Null maps to a zero handle, which reaches native code as a null pointer, for example from
      // the copy constructor or AddRange.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Gives ownership to the caller: with the flag cleared first, Dispose zeroes the handle
    /// without deleting, and the saved handle is returned; a wrapper that does not own its memory
    /// throws instead.
    /// </summary>
    internal static HandleRef swigRelease(ComponentsArray obj) {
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
    /// Runs the same cleanup as Dispose with disposing false, which Dispose(bool) does not inspect.
    /// </summary>
    ~ComponentsArray() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // Locking on this keeps overlapping Dispose calls on one object apart; once the handle is
      // zero, further calls skip all work.
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_std_ComponentsArray(swigCPtr);
          }
          // Reached whether or not memory was owned, so after disposal no wrapper state points at
          // the native array.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Builds an empty owned array, then calls Add for each item; an item that is not a Component
    /// makes the foreach cast throw InvalidCastException.
    /// </summary>
    public ComponentsArray(IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.hvac.Component element in c) {
        this.Add(element);
      }
    }

    public ComponentsArray(IEnumerable<ixrarix.mte.hvac.Component> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (ixrarix.mte.hvac.Component element in c) {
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
    /// Reading gives a non-owning wrapper from getitem; writing sends the value's handle to native
    /// setitem, with index checks left to native code.
    /// </summary>
    public ixrarix.mte.hvac.Component this[int index]  {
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
        // Rejects a negative value before the uint cast and any value below Count. Example: Count
        // 2 with value 1 throws; value 8 reserves 8.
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

    public void CopyTo(ixrarix.mte.hvac.Component[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ixrarix.mte.hvac.Component[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Example: Count 5, index 2, count 3 is accepted since 2+3 equals 5; arrayIndex plus count
    /// must also fit array.Length. Each element is written as an owning copy from getitemcopy.
    /// </summary>
    public void CopyTo(int index, ixrarix.mte.hvac.Component[] array, int arrayIndex, int count)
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
    /// Sizes the result from Count and fills it with owning copies; an empty list gives an empty
    /// array.
    /// </summary>
    public ixrarix.mte.hvac.Component[] ToArray() {
      ixrarix.mte.hvac.Component[] array = new ixrarix.mte.hvac.Component[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<ixrarix.mte.hvac.Component> global::System.Collections.Generic.IEnumerable<ixrarix.mte.hvac.Component>.GetEnumerator() {
      return new ComponentsArrayEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ComponentsArrayEnumerator(this);
    }

    /// <summary>
    /// The concrete return type lets foreach bind to it directly rather than through IEnumerator.
    /// </summary>
    public ComponentsArrayEnumerator GetEnumerator() {
      return new ComponentsArrayEnumerator(this);
    }

    public ComponentsArray()
      : this(mte_csharpPINVOKE.new_std_ComponentsArray__SWIG_0(), true) {
    }

    /// <summary>
    /// Copies other on the native side; a null argument becomes a zero handle, and a native error
    /// is rethrown after the pointer is already stored.
    /// </summary>
    public ComponentsArray(ComponentsArray other)
      : this(mte_csharpPINVOKE.new_std_ComponentsArray__SWIG_1(ComponentsArray.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike most members, this call has no pending-exception check.
    /// </summary>
    public void Clear() {
      mte_csharpPINVOKE.std_ComponentsArray_Clear(swigCPtr);
    }

    public void Add(ixrarix.mte.hvac.Component x) {
      mte_csharpPINVOKE.std_ComponentsArray_Add(swigCPtr, ixrarix.mte.hvac.Component.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = mte_csharpPINVOKE.std_ComponentsArray_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_ComponentsArray_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_ComponentsArray_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_ComponentsArray_reserve(swigCPtr, n);
    }

    /// <summary>
    /// Starts empty with the given capacity reserved natively; native errors surface through the
    /// check below.
    /// </summary>
    public ComponentsArray(int capacity)
      : this(mte_csharpPINVOKE.new_std_ComponentsArray__SWIG_2(capacity), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    private ixrarix.mte.hvac.Component getitemcopy(int index) {
      // Owning true, so the returned wrapper frees its copy when disposed or finalized.
      ixrarix.mte.hvac.Component ret = new ixrarix.mte.hvac.Component(mte_csharpPINVOKE.std_ComponentsArray_getitemcopy(swigCPtr, index), true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private ixrarix.mte.hvac.Component getitem(int index) {
      // Owning false, so the element's storage remains with this array when the wrapper is
      // disposed.
      ixrarix.mte.hvac.Component ret = new ixrarix.mte.hvac.Component(mte_csharpPINVOKE.std_ComponentsArray_getitem(swigCPtr, index), false);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, ixrarix.mte.hvac.Component val) {
      mte_csharpPINVOKE.std_ComponentsArray_setitem(swigCPtr, index, ixrarix.mte.hvac.Component.getCPtr(val));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(ComponentsArray values) {
      mte_csharpPINVOKE.std_ComponentsArray_AddRange(swigCPtr, ComponentsArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public ComponentsArray GetRange(int index, int count) {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ComponentsArray_GetRange(swigCPtr, index, count);
      // Null is returned when native code gives a zero pointer; otherwise the new array owns the
      // slice.
      ComponentsArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new ComponentsArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, ixrarix.mte.hvac.Component x) {
      mte_csharpPINVOKE.std_ComponentsArray_Insert(swigCPtr, index, ixrarix.mte.hvac.Component.getCPtr(x));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, ComponentsArray values) {
      mte_csharpPINVOKE.std_ComponentsArray_InsertRange(swigCPtr, index, ComponentsArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_ComponentsArray_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_ComponentsArray_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owned array of count entries from value without needing an instance.
    /// </summary>
    public static ComponentsArray Repeat(ixrarix.mte.hvac.Component value, int count) {
      global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ComponentsArray_Repeat(ixrarix.mte.hvac.Component.getCPtr(value), count);
      ComponentsArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new ComponentsArray(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      // Whole-array reverse; no pending-exception check follows, unlike the ranged version.
      mte_csharpPINVOKE.std_ComponentsArray_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_ComponentsArray_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, ComponentsArray values) {
      mte_csharpPINVOKE.std_ComponentsArray_SetRange(swigCPtr, index, ComponentsArray.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a snapshot of Count at creation and ends as soon as the live Count differs from it;
    /// overwriting an element through the indexer leaves Count unchanged and goes unnoticed.
    /// </summary>
    public sealed class ComponentsArrayEnumerator : System.Collections.IEnumerator, IEnumerator<ixrarix.mte.hvac.Component>
    {
      
      private ComponentsArray collectionRef;
      private int currentIndex;
      /// <summary>
      /// Null marks no current element: before the first move, after a failed move, or after Reset
      /// or Dispose.
      /// </summary>
      private object currentObject;
      private int currentSize;

      public ComponentsArrayEnumerator(ComponentsArray collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.hvac.Component Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          // The index never passes currentSize - 1 through MoveNext, so after the last element the
          // null check below is what throws.
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.hvac.Component)currentObject;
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
        // Example: with 2 items the index goes -1, 0, 1 and the third call returns false; a
        // RemoveAt mid-loop makes Count 1, which differs from 2 and stops the loop.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Stores a non-owning wrapper fetched through the indexer.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        // The position resets before the size comparison, so a throw still leaves the enumerator
        // at its start.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        // Resets the position only; the underlying array stays alive and untouched.
        currentIndex = -1;
        currentObject = null;
      }
    }

  }

}
