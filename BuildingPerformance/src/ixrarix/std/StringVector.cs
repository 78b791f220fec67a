/*
 * Exposes a native vector of strings as an IList<string>. Indexing, insertion, removal, search,
 * capacity and range operations are forwarded to mte_csharpPINVOKE on the held handle. Index and
 * range calls rethrow a pending native error as a managed exception right after the native call.
 * Add, Clear, Contains, IndexOf, LastIndexOf, Remove, Reverse() and the size and capacity queries
 * do not check. Copying out goes through getitemcopy one element at a time, and enumeration reads
 * by index while watching Count for changes. Vectors from the public constructors, GetRange and
 * Repeat own their native storage.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
 
  public class StringVector : IDisposable, IEnumerable, IList<string> {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal StringVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(StringVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Transfers ownership to native code. The handle is saved, swigCMemOwn is cleared so Dispose
    /// only zeroes the wrapper, and the saved handle is returned. A null vector gives a zero
    /// handle; a non-owning vector throws.
    /// </summary>
    internal static HandleRef swigRelease(StringVector obj) {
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

    ~StringVector() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The handle is zeroed on every call, owned or not. The native delete runs only while the
    /// handle is non-zero and swigCMemOwn is still set, and the flag reset makes that happen at
    /// most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_StringVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }

    /// <summary>
    /// Starts from an empty owned vector and appends elements in enumeration order. A non-string
    /// element makes the foreach cast throw InvalidCastException.
    /// </summary>
    public StringVector (System.Collections.IEnumerable c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (string element in c) {
	this.Add(element);
      }
    }

    /// <summary>
    /// this() has already created the native vector before the null check, so a null c throws after
    /// that allocation.
    /// </summary>
    public StringVector (System.Collections.Generic.IEnumerable<string> c)
      : this() {
      if (c == null)
	throw new ArgumentNullException("c");
      foreach (string element in c) {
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

    public string this[int index]  {
      get {
	return getitem(index);
      }
      set {
	setitem(index, value);
      }
    }

    /// <summary>
    /// Setting a negative value, or one below Count, throws before reserve is called. Example: with
    /// 5 elements, Capacity = 3 throws and Capacity = 10 reserves room for 10.
    /// </summary>
    public int Capacity {
      get {
	return (int) capacity();
      } 
      set {
	// value < 0 is tested first, so the uint cast in the second test only sees non-negative
	// values.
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

    public void CopyTo(string[] array)
      {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(string[] array, int arrayIndex)
      {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Every argument is checked before any write. Example: with Count 4, CopyTo(1, arr, 0, 3)
    /// copies elements 1, 2 and 3 into arr[0], arr[1] and arr[2]. CopyTo(2, arr, 0, 3) throws
    /// because 2 + 3 exceeds 4.
    /// </summary>
    public void CopyTo(int index, string[] array, int arrayIndex, int count)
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
    /// Sizes the array from Count and fills it through CopyTo. An empty vector yields an empty
    /// array.
    /// </summary>
    public string[] ToArray()
      {
        string[] array = new string[this.Count];
      this.CopyTo(array);
          return array;
    }

    IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

    public StringVectorEnumerator GetEnumerator() {
      return new StringVectorEnumerator(this);
    }

    /// <summary>
    /// Reads each element through the indexer as MoveNext advances. It stops as soon as Count
    /// differs from the size recorded at construction.
    /// </summary>
    public sealed class StringVectorEnumerator : IEnumerator, IEnumerator<string>, IDisposable
    {
      private StringVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;
      public StringVectorEnumerator(StringVector collection)  {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      public string Current {
        get {
          if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
          return (string)currentObject;
        }
      }

      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Example: over 3 strings, MoveNext returns true three times and then false. A RemoveAt
      /// during the loop changes Count, so the next call returns false and Current then throws.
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
      /// The position is rewound before the size check, so the enumerator is reset even when this
      /// throws.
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
    /// Creates an empty native vector owned by this wrapper.
    /// </summary>
    public StringVector() : this(mte_csharpPINVOKE.new_std_StringVector__SWIG_0(), true) {
    }

    /// <summary>
    /// Copies other into a new owned native vector, rethrowing any native error from the copy.
    /// </summary>
    public StringVector(StringVector other) : this(mte_csharpPINVOKE.new_std_StringVector__SWIG_1(StringVector.getCPtr(other)), true) {
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      mte_csharpPINVOKE.std_StringVector_Clear(swigCPtr);
    }

    public void Add(string x) {
      mte_csharpPINVOKE.std_StringVector_Add(swigCPtr, x);
    }

    private uint size() {
      uint ret = mte_csharpPINVOKE.std_StringVector_size(swigCPtr);
      return ret;
    }

    private bool empty() {
      bool ret = mte_csharpPINVOKE.std_StringVector_empty(swigCPtr);
      return ret;
    }

    private uint capacity() {
      uint ret = mte_csharpPINVOKE.std_StringVector_capacity(swigCPtr);
      return ret;
    }

    private void reserve(uint n) {
      mte_csharpPINVOKE.std_StringVector_reserve(swigCPtr, n);
    }

  /// <summary>
  /// capacity goes straight to the native constructor. The result owns its storage, and a native
  /// error from that call is rethrown.
  /// </summary>
  public StringVector(int capacity) : this(mte_csharpPINVOKE.new_std_StringVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

    /// <summary>
    /// Used only by CopyTo; the indexer getter goes through getitem instead.
    /// </summary>
    private string getitemcopy(int index) {
      string ret = mte_csharpPINVOKE.std_StringVector_getitemcopy(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private string getitem(int index) {
      string ret = mte_csharpPINVOKE.std_StringVector_getitem(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, string val) {
      mte_csharpPINVOKE.std_StringVector_setitem(swigCPtr, index, val);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// values is passed by handle, with null becoming a zero handle through getCPtr. Its elements
    /// are appended by the native side.
    /// </summary>
    public void AddRange(StringVector values) {
      mte_csharpPINVOKE.std_StringVector_AddRange(swigCPtr, StringVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new owned vector for count elements starting at index, or null if the native call
    /// gives a zero pointer. The pending-error check runs after the wrapper is built.
    /// </summary>
    public StringVector GetRange(int index, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_StringVector_GetRange(swigCPtr, index, count);
      StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, string x) {
      mte_csharpPINVOKE.std_StringVector_Insert(swigCPtr, index, x);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Inserts the contents of values at index. A null values becomes a zero handle.
    /// </summary>
    public void InsertRange(int index, StringVector values) {
      mte_csharpPINVOKE.std_StringVector_InsertRange(swigCPtr, index, StringVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      mte_csharpPINVOKE.std_StringVector_RemoveAt(swigCPtr, index);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      mte_csharpPINVOKE.std_StringVector_RemoveRange(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owned vector holding count copies of value. A zero pointer from the native side
    /// becomes null.
    /// </summary>
    public static StringVector Repeat(string value, int count) {
      IntPtr cPtr = mte_csharpPINVOKE.std_StringVector_Repeat(value, count);
      StringVector ret = (cPtr == IntPtr.Zero) ? null : new StringVector(cPtr, true);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      mte_csharpPINVOKE.std_StringVector_Reverse__SWIG_0(swigCPtr);
    }

    public void Reverse(int index, int count) {
      mte_csharpPINVOKE.std_StringVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// values is passed by handle, and any native error for an out-of-range index is rethrown.
    /// </summary>
    public void SetRange(int index, StringVector values) {
      mte_csharpPINVOKE.std_StringVector_SetRange(swigCPtr, index, StringVector.getCPtr(values));
      if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    }

    public bool Contains(string value) {
      bool ret = mte_csharpPINVOKE.std_StringVector_Contains(swigCPtr, value);
      return ret;
    }

    public int IndexOf(string value) {
      int ret = mte_csharpPINVOKE.std_StringVector_IndexOf(swigCPtr, value);
      return ret;
    }

    public int LastIndexOf(string value) {
      int ret = mte_csharpPINVOKE.std_StringVector_LastIndexOf(swigCPtr, value);
      return ret;
    }

    public bool Remove(string value) {
      bool ret = mte_csharpPINVOKE.std_StringVector_Remove(swigCPtr, value);
      return ret;
    }

  }

}
