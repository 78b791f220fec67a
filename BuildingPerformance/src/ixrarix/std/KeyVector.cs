/*
 * Wraps a native vector of Key values behind List-like .NET members, and the wrapper holds a
 * handle and an ownership flag. Indexing, insertion, removal and range operations are each passed
 * on as one native call, with Key converted to int on the way in. Most of these calls then rethrow
 * any pending native exception. The constructors that take an IEnumerable call Add once per
 * element, while CopyTo and ToArray read through getitemcopy and the nested enumerator reads
 * through the indexer. Disposal frees the native vector only while this wrapper owns it, and then
 * zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

public class KeyVector : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.Key> {
  /// <summary>
  /// Handle to the native vector; Dispose zeroes it, so a later disposal finds nothing to free.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector on disposal; it is cleared before the
  /// delete call so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal KeyVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives ownership to the caller. It throws when this wrapper is not the owner; otherwise it
  /// clears the flag before Dispose, so the vector survives and its handle is returned.
  /// </summary>
  internal static HandleRef swigRelease(KeyVector obj) {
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

  ~KeyVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal between an explicit Dispose call and the finalizer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_KeyVector(swigCPtr);
        }
        // The handle is zeroed even when the vector was not owned, so this wrapper stops referring
        // to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty owned vector and appends the elements in enumeration order; the foreach
  /// casts each element to Key.
  /// </summary>
  public KeyVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.Key element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Same as the untyped overload, but takes a typed sequence.
  /// </summary>
  public KeyVector(IEnumerable<ixrarix.mte.Key> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ixrarix.mte.Key element in c) {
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

  public ixrarix.mte.Key this[int index]  {
    set {
      setitem(index, value);
    } 
    get {
      return getitem(index);
    } 
  }

  public int Capacity {
    get {
      return (int)capacity();
    } set {
      // Capacity can grow but never drop below Count: with Count 5, setting 3 throws, while
      // setting 8 reserves room for 8.
      if (value < size())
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

  public void CopyTo(ixrarix.mte.Key[] array)
  {
    // Copies every element to the start of array; a shorter array fails the size check in the
    // four-argument overload.
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(ixrarix.mte.Key[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies count keys, starting at position index, into array starting at arrayIndex.
  /// </summary>
  public void CopyTo(int index, ixrarix.mte.Key[] array, int arrayIndex, int count)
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
    // With Count 4, index 1 and count 3 pass because 1 + 3 = 4; count 4 gives 5 and throws. The
    // array side is checked the same way against its Length.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // All checks run before this loop, so a failing call leaves the array untouched.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// The array is sized from Count, so the full CopyTo always fits it.
  /// </summary>
  public ixrarix.mte.Key[] ToArray() {
    ixrarix.mte.Key[] array = new ixrarix.mte.Key[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<ixrarix.mte.Key> IEnumerable<ixrarix.mte.Key>.GetEnumerator() {
    return new KeyVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new KeyVectorEnumerator(this);
  }

  public KeyVectorEnumerator GetEnumerator() {
    return new KeyVectorEnumerator(this);
  }

  /// <summary>
  /// Creates a new, empty native vector that this wrapper owns.
  /// </summary>
  public KeyVector() : this(mte_csharpPINVOKE.new_std_KeyVector__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies other's elements into a new owned vector; any pending native exception
  /// is rethrown here.
  /// </summary>
  public KeyVector(KeyVector other) : this(mte_csharpPINVOKE.new_std_KeyVector__SWIG_1(KeyVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_KeyVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Unlike Insert, Add runs no pending-exception check after the native call.
  /// </summary>
  public void Add(ixrarix.mte.Key x) {
    mte_csharpPINVOKE.std_KeyVector_Add(swigCPtr, (int)x);
  }

  private uint size() {
    return mte_csharpPINVOKE.std_KeyVector_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_KeyVector_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_KeyVector_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_KeyVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Creates an owned vector from a capacity argument; a pending native exception from that call is
  /// rethrown.
  /// </summary>
  public KeyVector(int capacity) : this(mte_csharpPINVOKE.new_std_KeyVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private ixrarix.mte.Key getitemcopy(int index) {
    long ret = (long)mte_csharpPINVOKE.std_KeyVector_getitemcopy(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  private ixrarix.mte.Key getitem(int index) {
    long ret = (long)mte_csharpPINVOKE.std_KeyVector_getitem(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return (ixrarix.mte.Key)ret;
  }

  private void setitem(int index, ixrarix.mte.Key val) {
    mte_csharpPINVOKE.std_KeyVector_setitem(swigCPtr, index, (int)val);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the elements of values after the current last element.
  /// </summary>
  public void AddRange(KeyVector values) {
    mte_csharpPINVOKE.std_KeyVector_AddRange(swigCPtr, KeyVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero pointer from the native call becomes null; otherwise the result is a new vector owned
  /// by the returned wrapper.
  /// </summary>
  public KeyVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_KeyVector_GetRange(swigCPtr, index, count);
    KeyVector ret = (cPtr == IntPtr.Zero) ? null : new KeyVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.Key x) {
    mte_csharpPINVOKE.std_KeyVector_Insert(swigCPtr, index, (int)x);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, KeyVector values) {
    mte_csharpPINVOKE.std_KeyVector_InsertRange(swigCPtr, index, KeyVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_KeyVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_KeyVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new owned vector of count copies of value, or null if the native call returns a zero
  /// pointer.
  /// </summary>
  public static KeyVector Repeat(ixrarix.mte.Key value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_KeyVector_Repeat((int)value, count);
    KeyVector ret = (cPtr == IntPtr.Zero) ? null : new KeyVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reverses the whole vector; no pending-exception check follows, unlike the ranged overload.
  /// </summary>
  public void Reverse() {
    mte_csharpPINVOKE.std_KeyVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_KeyVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements from index onward with the contents of values.
  /// </summary>
  public void SetRange(int index, KeyVector values) {
    mte_csharpPINVOKE.std_KeyVector_SetRange(swigCPtr, index, KeyVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Walks the vector by index and stops as soon as Count differs from the Count seen at
  /// construction.
  /// </summary>
  public sealed class KeyVectorEnumerator : System.Collections.IEnumerator, IEnumerator<ixrarix.mte.Key>, IDisposable
  {
    private KeyVector collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at construction; any later change counts as a modification.
    /// </summary>
    private int currentSize;

    public KeyVectorEnumerator(KeyVector collection) 
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;      
    }

    public ixrarix.mte.Key Current
    {
      get
      {
        if ( currentIndex == -1 )
          throw new InvalidOperationException("Enumeration not started.");   
        if ( currentIndex > currentSize - 1 )
          throw new InvalidOperationException("Enumeration finished."); 
        // currentObject is null after MoveNext returns false, so reading Current at that point
        // throws.
        if ( currentObject == null )
          throw new InvalidOperationException("Collection modified.");
        return (ixrarix.mte.Key)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get
      {
        return (object) this.Current;
      } 
    }

    public bool MoveNext() 
    { 
      int size = collectionRef.Count;
      // With Count 3 and currentIndex 2, 3 < 3 is false and enumeration ends; a Count that changed
      // since construction ends it as well.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);   
      if ( moveOkay ) 
      { 
        currentIndex++;
        // Reads through the indexer, so each step fetches the element from the live vector.
        currentObject = collectionRef[currentIndex];
      }   
      else 
      { 
        currentObject = null; 
      }   
      return moveOkay; 
    }

    public void Reset() 
    { 
      currentIndex = -1;   
      currentObject = null;   
      // The position is reset before the size check, so even when this throws the enumerator is
      // back at its start.
      if (collectionRef.Count != currentSize) 
      { 
        throw new InvalidOperationException("Collection modified.");
      } 
    }

    /// <summary>
    /// Clears only the position state; the vector is not disposed.
    /// </summary>
    public void Dispose() 
    {
      currentIndex = -1; 
      currentObject = null;
    }
  }

}

}
