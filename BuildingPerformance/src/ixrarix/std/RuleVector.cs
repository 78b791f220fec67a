/*
 * Wraps a native vector of Rule objects, reached through mte_csharpPINVOKE calls, as a managed
 * list-like collection. Each instance holds a handle to the native vector and a flag saying
 * whether it must delete that vector when disposed. The constructors that create a new native
 * vector set the flag, and swigRelease hands it off to the caller. Reads, writes and range
 * operations go straight to native calls, and most of them then check the pending-exception slot
 * and rethrow a recorded native error as a managed exception. The nested enumerator walks the
 * vector by index through the indexer and stops once the element count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace ixrarix.std {
using ixrarix.mte.scenarios;

public class RuleVector : IDisposable, IEnumerable, IEnumerable<Rule> {
  /// <summary>
  /// Handle to the native vector. HandleRef keeps this wrapper reachable for the length of each
  /// native call that receives it, so the finalizer cannot free the vector in the middle of a call.
  /// It becomes a zero handle once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose and swigRelease both clear it,
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn should be true only when this wrapper is to
  /// delete it, as GetRange and Repeat do for the vectors they receive.
  /// </summary>
  internal RuleVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls; a null wrapper maps to a zero handle instead of
  /// throwing.
  /// </summary>
  internal static HandleRef getCPtr(RuleVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership of the native vector to the caller. The flag is cleared before Dispose, so
  /// Dispose only zeroes the handle and does not delete; the original handle is returned. Throws if
  /// this wrapper does not own the vector, and a null wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(RuleVector obj) {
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

  ~RuleVector() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks the instance so that an explicit Dispose and the finalizer delete at most once between
  /// them. A zero handle means the wrapper is already disposed or released, which makes repeat
  /// calls no-ops. The native delete runs only when the vector is owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_RuleVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from a new owned vector and appends the items in order. The foreach casts every item to
  /// Rule, so an item of another type throws InvalidCastException partway through.
  /// </summary>
  public RuleVector(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Rule element in c) {
      this.Add(element);
    }
  }

  public RuleVector(IEnumerable<Rule> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Rule element in c) {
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
  /// Get returns a Rule built from getitem with false as its second argument, so that wrapper
  /// points into this vector and does not own its target. Set passes the value's handle to the
  /// native setitem. A bad index surfaces as the rethrown pending exception.
  /// </summary>
  public Rule this[int index]  {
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
    // Rejects negative values and values below the current size before the cast to uint. For
    // example, with 5 elements a value of 3 throws and a value of 10 reserves room for 10.
    set {
      if (value < 0 || (uint)value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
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

  public void CopyTo(Rule[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Rule[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks every argument before copying anything, so a failed check leaves the array untouched.
  /// For example, Count 4 with index 2 and count 3 gives 5 &gt; 4, which throws. Elements come from
  /// getitemcopy, whose wrappers get true as the ownership argument, unlike those from the indexer.
  /// </summary>
  public void CopyTo(int index, Rule[] array, int arrayIndex, int count)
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

  public Rule[] ToArray() {
    Rule[] array = new Rule[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<Rule> IEnumerable<Rule>.GetEnumerator() {
    return new RuleVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new RuleVectorEnumerator(this);
  }

  /// <summary>
  /// foreach over a RuleVector binds to this public method and gets the concrete enumerator type;
  /// the two interface versions return the same type.
  /// </summary>
  public RuleVectorEnumerator GetEnumerator() {
    return new RuleVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class RuleVectorEnumerator : IEnumerator, IEnumerator<Rule>, IDisposable {
    private RuleVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Element at currentIndex. It is null before the first step, after a failed MoveNext and after
    /// Reset or Dispose; Current reports null as a modification.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at creation. MoveNext compares the live Count against it and never updates
    /// it.
    /// </summary>
    private int currentSize;

    public RuleVectorEnumerator(RuleVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public Rule Current {
      // Checks run in order: not started, then past the recorded size, then no current element.
      // For example, with 3 elements, if an Add after the second MoveNext makes Count 4, the next
      // MoveNext returns false and nulls currentObject, so Current throws "Collection modified."
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (Rule)currentObject;
      }
    }

    // IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe IEnumerator.MoveNext
    public bool MoveNext() {
      // Reads Count again on every step. Once it differs from the recorded size, every later call
      // returns false.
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

    // IEnumerator.Reset
    public void Reset() {
      // Rewinds before it checks the size, so the enumerator is back at the start even when this
      // throws; after a size change, MoveNext still keeps failing.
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

  public RuleVector() : this(mte_csharpPINVOKE.new_std_RuleVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Asks native code for a new vector built from other and owns the result; a null other is passed
  /// as a zero handle. A native failure is rethrown after the wrapper exists.
  /// </summary>
  public RuleVector(RuleVector other) : this(mte_csharpPINVOKE.new_std_RuleVector__SWIG_1(RuleVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_RuleVector_Clear(swigCPtr);
  }

  /// <summary>
  /// Passes the Rule's handle to the native append and then rethrows any pending native error, the
  /// same pattern most methods below follow.
  /// </summary>
  public void Add(Rule x) {
    mte_csharpPINVOKE.std_RuleVector_Add(swigCPtr, Rule.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_RuleVector_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_RuleVector_empty(swigCPtr);
  }

  private uint capacity() {
    return mte_csharpPINVOKE.std_RuleVector_capacity(swigCPtr);
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_RuleVector_reserve(swigCPtr, n);
  }

  public RuleVector(int capacity) : this(mte_csharpPINVOKE.new_std_RuleVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private Rule getitemcopy(int index) {
    Rule ret = new Rule(mte_csharpPINVOKE.std_RuleVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private Rule getitem(int index) {
    Rule ret = new Rule(mte_csharpPINVOKE.std_RuleVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Rule val) {
    mte_csharpPINVOKE.std_RuleVector_setitem(swigCPtr, index, Rule.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(RuleVector values) {
    mte_csharpPINVOKE.std_RuleVector_AddRange(swigCPtr, RuleVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owned vector for the slice, or null when native code returns a zero pointer. The
  /// pending-exception check runs only after the wrapper is built.
  /// </summary>
  public RuleVector GetRange(int index, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_RuleVector_GetRange(swigCPtr, index, count);
    RuleVector ret = (cPtr == IntPtr.Zero) ? null : new RuleVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Rule x) {
    mte_csharpPINVOKE.std_RuleVector_Insert(swigCPtr, index, Rule.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, RuleVector values) {
    mte_csharpPINVOKE.std_RuleVector_InsertRange(swigCPtr, index, RuleVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_RuleVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_RuleVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public static RuleVector Repeat(Rule value, int count) {
    IntPtr cPtr = mte_csharpPINVOKE.std_RuleVector_Repeat(Rule.getCPtr(value), count);
    RuleVector ret = (cPtr == IntPtr.Zero) ? null : new RuleVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like Clear, this does not check for a pending native exception.
  /// </summary>
  public void Reverse() {
    mte_csharpPINVOKE.std_RuleVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_RuleVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, RuleVector values) {
    mte_csharpPINVOKE.std_RuleVector_SetRange(swigCPtr, index, RuleVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
