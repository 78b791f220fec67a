/*
 * Presents a native vector of doubles as an IList<double>. Element access, insertion, removal and
 * searching all forward to native calls through the held pointer, and calls that can fail check
 * for a pending native exception right afterwards and rethrow it in managed code. The ownership
 * flag decides whether disposal deletes the native vector, and swigRelease hands ownership of the
 * pointer to a caller. The nested enumerator snapshots the count so it stops once the vector
 * changes size.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
 
  public class DoubleVector : IDisposable, IEnumerable, IList<double> {
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, disposal deletes the native vector. swigRelease clears it so the pointer can be
    /// passed on without being deleted here.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal DoubleVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null vector maps to a zero handle, so AddRange, InsertRange, SetRange and the copy
    /// constructor pass a null native pointer for a null argument.
    /// </summary>
    internal static HandleRef getCPtr(DoubleVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Transfers ownership. It throws if this wrapper does not own the memory; otherwise it clears
    /// the flag so Dispose zeroes the handle without deleting, and returns the original handle for
    /// the receiver to own. A null argument returns a zero handle.
    /// </summary>
    internal static HandleRef swigRelease(DoubleVector obj) {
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

    ~DoubleVector() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // The delete runs only when the handle is nonzero and owned, but the handle is zeroed on
        // every call, so a released or non-owning wrapper cannot reach the native vector
        // afterwards.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_DoubleVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Chains to the parameterless constructor for an owned, empty native vector, then appends each
    /// element. An element that is not a double fails the foreach cast part way through.
    /// </summary>
    public DoubleVector (System.Collections.IEnumerable c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (double element in c) {
	this.Add(element);
      }
    }

    /// <summary>
    /// Fills from a typed sequence in the same way. A null argument throws after the empty native
    /// vector has already been created.
    /// </summary>
    public DoubleVector (System.Collections.Generic.IEnumerable<double> c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (double element in c) {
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

    public double this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    public int Capacity {
      get {
	return (int) capacity();
      } 
      set {
	// Rejects negative values first, before the uint cast can wrap, and then rejects values below
	// the current size. With 5 elements, setting 3 throws, while setting 10 reserves room for 10.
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

    public void CopyTo(double[] array)
      {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(double[] array, int arrayIndex)
      {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, double[] array, int arrayIndex, int count)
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
      // All bounds are checked before anything is copied, so nothing is written on failure. For
      // example, copying index 2, count 3 from 4 elements gives 5 > 4 and throws.
      if (index+count > this.Count || arrayIndex+count > array.Length)
	throw new ArgumentException("Number of elements to copy is too large.");
      // Each element is read by its own native getitemcopy call.
      for (int i=0; i<count; i++)
	array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public double[] ToArray()
      {
        // The array is sized from Count at this moment, and CopyTo then copies exactly that many
        // elements.
        double[] array = new double[this.Count];
      this.CopyTo(array);
          return array;
    }

    IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator() {
      return new DoubleVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new DoubleVectorEnumerator(this);
    }

    public DoubleVectorEnumerator GetEnumerator() {
      return new DoubleVectorEnumerator(this);
    }

    public sealed class DoubleVectorEnumerator : IEnumerator, IEnumerator<double>, IDisposable
    {
      private DoubleVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;
      /// <summary>
      /// currentSize snapshots the count at creation, and MoveNext stops once the native size
      /// differs from it.
      /// </summary>
      public DoubleVectorEnumerator(DoubleVector collection)  {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public double Current {
        get {
          if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
          // currentObject is null before the first MoveNext and after MoveNext returns false, so
          // reads in those states throw.
          if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
          return (double)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Both running past the end and a size change since creation make this false. Only size
        // changes are detected; in-place writes through the indexer are not.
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
      /// Rewinds to before the first element. It throws if the size has changed since the
      /// enumerator was made, because the snapshot would no longer match.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }
    /// <summary>
    /// Creates an empty native vector that this wrapper owns.
    /// </summary>
    public DoubleVector() : this(mte_csharpPINVOKE.new_std_DoubleVector__SWIG_0(), true) {
    }

    /// <summary>
    /// Copies other into a new native vector that this wrapper owns. A null other passes a zero
    /// pointer, and any native failure surfaces as the pending exception.
    /// </summary>
    public DoubleVector(DoubleVector other) : this(mte_csharpPINVOKE.new_std_DoubleVector__SWIG_1(DoubleVector.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      mte_csharpPINVOKE.std_DoubleVector_Clear(swigCPtr);
    }

    public void Add(double x) {
      mte_csharpPINVOKE.std_DoubleVector_Add(swigCPtr, x);
    }

    /// <summary>
    /// size, empty and capacity return unsigned native values, and Count and Capacity cast these to
    /// int.
    /// </summary>
    private uint size() {
      uint ret = mte_csharpPINVOKE.std_DoubleVector_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_DoubleVector_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_DoubleVector_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_DoubleVector_reserve(swigCPtr, n);
    }

  /// <summary>
  /// Asks the native side for a vector built from capacity. Any native error comes back as the
  /// pending exception and is rethrown here.
  /// </summary>
  public DoubleVector(int capacity) : this(mte_csharpPINVOKE.new_std_DoubleVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Used by CopyTo, while the indexer uses getitem. Both rethrow native index errors as managed
    /// exceptions.
    /// </summary>
    private double getitemcopy(int index) {
      double ret = mte_csharpPINVOKE.std_DoubleVector_getitemcopy(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private double getitem(int index) {
      double ret = mte_csharpPINVOKE.std_DoubleVector_getitem(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, double val) {
      mte_csharpPINVOKE.std_DoubleVector_setitem(swigCPtr, index, val);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(DoubleVector values) {
      mte_csharpPINVOKE.std_DoubleVector_AddRange(swigCPtr, DoubleVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public DoubleVector GetRange(int index, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_DoubleVector_GetRange(swigCPtr, index, count);
      // Wraps the native result as a new, owned vector, or returns null when the native side hands
      // back a zero pointer.
      DoubleVector ret = (cPtr == IntPtr.Zero) ? null : new DoubleVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, double x) {
      mte_csharpPINVOKE.std_DoubleVector_Insert(swigCPtr, index, x);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, DoubleVector values) {
      mte_csharpPINVOKE.std_DoubleVector_InsertRange(swigCPtr, index, DoubleVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_DoubleVector_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_DoubleVector_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public static DoubleVector Repeat(double value, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_DoubleVector_Repeat(value, count);
      // Builds a new, owned vector holding count copies of value. A zero native pointer yields
      // null.
      DoubleVector ret = (cPtr == IntPtr.Zero) ? null : new DoubleVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      mte_csharpPINVOKE.std_DoubleVector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_DoubleVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, DoubleVector values) {
      mte_csharpPINVOKE.std_DoubleVector_SetRange(swigCPtr, index, DoubleVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool Contains(double value) {
      bool ret = mte_csharpPINVOKE.std_DoubleVector_Contains(swigCPtr, value);
      return ret;
    }

    public int IndexOf(double value) {
      int ret = mte_csharpPINVOKE.std_DoubleVector_IndexOf(swigCPtr, value);
      return ret;
    }

    public int LastIndexOf(double value) {
      int ret = mte_csharpPINVOKE.std_DoubleVector_LastIndexOf(swigCPtr, value);
      return ret;
    }

    public bool Remove(double value) {
      bool ret = mte_csharpPINVOKE.std_DoubleVector_Remove(swigCPtr, value);
      return ret;
    }

  }

}
