/*
 * Gives a native vector of ModifyAction entries a list-style managed interface. Every member
 * passes the HandleRef in swigCPtr to a matching mte_csharpPINVOKE function, and calls that can
 * fail then check SWIGPendingException and throw the error the native side left there. The
 * swigCMemOwn flag controls whether Dispose or the finalizer frees the native vector, and
 * swigRelease hands that duty over. The indexer and enumerator give back wrappers that point into
 * the vector without owning anything, while CopyTo and ToArray give owning copies. The nested
 * enumerator steps by index and stops when the element count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
    public class ModifyActionVector : IDisposable, IEnumerable<ixrarix.mte.json_rules.ModifyAction>
    {
        /// <summary>
        /// Native vector handle. It is set to a zero handle on disposal or release, and Dispose
        /// tests for that to avoid acting twice.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Marks whether this wrapper must free the native vector. It is reset before freeing or on
        /// release, so the vector is freed at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal ModifyActionVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper yields a zero handle, so native code receives a null pointer instead of
        /// this method throwing.
        /// </summary>
        internal static HandleRef getCPtr(ModifyActionVector obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Hands ownership to the caller. It throws when this wrapper does not own the vector;
        /// otherwise it returns the handle and empties the wrapper. A null argument returns a zero
        /// handle.
        /// </summary>
        internal static HandleRef swigRelease(ModifyActionVector obj)
        {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                // Dropping ownership before Dispose means Dispose only clears the handle and
                // leaves the native vector for the new owner.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Covers wrappers that were never disposed, and frees the native vector only while it is
        /// still owned.
        /// </summary>
        ~ModifyActionVector() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            // After Dispose the finalizer has nothing left to free, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The lock makes concurrent Dispose calls on one wrapper take turns, so only the first
            // one finds a non-zero handle.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        mte_csharpPINVOKE.delete_std_ModifyActionVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

/// <summary>
/// Chains to the default constructor for an owned empty vector, then appends each element. The
/// foreach casts every element to ModifyAction, so an element of another type raises
/// InvalidCastException midway.
/// </summary>
public ModifyActionVector(System.Collections.IEnumerable c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (ixrarix.mte.json_rules.ModifyAction element in c) {
    this.Add(element);
  }
}

public ModifyActionVector(System.Collections.Generic.IEnumerable<ixrarix.mte.json_rules.ModifyAction> c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (ixrarix.mte.json_rules.ModifyAction element in c) {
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
    /// Reading returns a ModifyAction that refers to the stored element and owns nothing, so it
    /// relies on the vector outliving it. Writing passes the value's handle to native code to
    /// store.
    /// </summary>
    public ixrarix.mte.json_rules.ModifyAction this[int index]  {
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
        // A capacity smaller than the current count is rejected. With Count 4, setting 2 throws,
        // while setting 8 reserves space for 8 elements.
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
        // The native size is unsigned and is cast to int here.
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(ixrarix.mte.json_rules.ModifyAction[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ixrarix.mte.json_rules.ModifyAction[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Checks the arguments, then copies count elements beginning at vector position index into
    /// array from arrayIndex. Example: with Count 6, index 2, count 4, arrayIndex 0 and an array of
    /// length 4, the sums are 6 and 4, both in range, so elements 2 to 5 fill slots 0 to 3.
    /// </summary>
    public void CopyTo(int index, ixrarix.mte.json_rules.ModifyAction[] array, int arrayIndex, int count)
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
      // Every element is taken with getitemcopy, so the array holds owning copies that do not
      // depend on the vector.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public ixrarix.mte.json_rules.ModifyAction[] ToArray() {
      ixrarix.mte.json_rules.ModifyAction[] array = new ixrarix.mte.json_rules.ModifyAction[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<ixrarix.mte.json_rules.ModifyAction> System.Collections.Generic.IEnumerable<ixrarix.mte.json_rules.ModifyAction>.GetEnumerator() {
      return new ModifyActionVectorEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new ModifyActionVectorEnumerator(this);
    }

    /// <summary>
    /// Because this public overload returns the concrete enumerator type, foreach on a
    /// ModifyActionVector binds to it.
    /// </summary>
    public ModifyActionVectorEnumerator GetEnumerator() {
      return new ModifyActionVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ModifyActionVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.json_rules.ModifyAction>, IDisposable
    {
      private ModifyActionVector collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Count recorded when the enumerator was created. MoveNext and Reset compare the live count
      /// against it.
      /// </summary>
      private int currentSize;

      public ModifyActionVectorEnumerator(ModifyActionVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.json_rules.ModifyAction Current {
        // An index of -1 means MoveNext has not run yet. A null currentObject means the last
        // MoveNext returned false.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.json_rules.ModifyAction)currentObject;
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
        // Moves on only if another index exists and the count still equals the snapshot. With 2
        // elements, the third call tests 1+1 < 2, which is false, so it returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The element comes through the indexer, so it is a view into the vector that owns
          // nothing.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds first and checks the size afterwards, so the enumerator is back at the start even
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
      /// Only returns the enumerator to its not-started state; no native resource is involved.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  /// <summary>
  /// Allocates an empty native vector and marks this wrapper as its owner.
  /// </summary>
  public ModifyActionVector() : this(mte_csharpPINVOKE.new_std_ModifyActionVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates an owned native copy of other's contents. A null other is sent as a zero handle.
  /// </summary>
  public ModifyActionVector(ModifyActionVector other) : this(mte_csharpPINVOKE.new_std_ModifyActionVector__SWIG_1(ModifyActionVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ModifyActionVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.json_rules.ModifyAction x) {
    mte_csharpPINVOKE.std_ModifyActionVector_Add(swigCPtr, ixrarix.mte.json_rules.ModifyAction.getCPtr(x));
    // The native side records failures as a pending exception instead of throwing across the
    // boundary, so each such call is followed by this check.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_ModifyActionVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_ModifyActionVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_ModifyActionVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_ModifyActionVector_reserve(swigCPtr, n);
  }

  /// <summary>
  /// Builds an owned vector through the native constructor that takes capacity, and throws any
  /// error that call records.
  /// </summary>
  public ModifyActionVector(int capacity) : this(mte_csharpPINVOKE.new_std_ModifyActionVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper owns a copy of the element, unlike getitem, whose wrapper owns nothing.
  /// </summary>
  private ixrarix.mte.json_rules.ModifyAction getitemcopy(int index) {
    ixrarix.mte.json_rules.ModifyAction ret = new ixrarix.mte.json_rules.ModifyAction(mte_csharpPINVOKE.std_ModifyActionVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ixrarix.mte.json_rules.ModifyAction getitem(int index) {
    ixrarix.mte.json_rules.ModifyAction ret = new ixrarix.mte.json_rules.ModifyAction(mte_csharpPINVOKE.std_ModifyActionVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.json_rules.ModifyAction val) {
    mte_csharpPINVOKE.std_ModifyActionVector_setitem(swigCPtr, index, ixrarix.mte.json_rules.ModifyAction.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ModifyActionVector values) {
    mte_csharpPINVOKE.std_ModifyActionVector_AddRange(swigCPtr, ModifyActionVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModifyActionVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ModifyActionVector_GetRange(swigCPtr, index, count);
    // A zero pointer becomes null. Any other result is a new vector owned by the returned wrapper.
    ModifyActionVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ModifyActionVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.json_rules.ModifyAction x) {
    mte_csharpPINVOKE.std_ModifyActionVector_Insert(swigCPtr, index, ixrarix.mte.json_rules.ModifyAction.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ModifyActionVector values) {
    mte_csharpPINVOKE.std_ModifyActionVector_InsertRange(swigCPtr, index, ModifyActionVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_ModifyActionVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_ModifyActionVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Requests a vector built from value repeated count times. The caller owns it, or receives null
  /// for a zero pointer.
  /// </summary>
  public static ModifyActionVector Repeat(ixrarix.mte.json_rules.ModifyAction value, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ModifyActionVector_Repeat(ixrarix.mte.json_rules.ModifyAction.getCPtr(value), count);
    ModifyActionVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ModifyActionVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_ModifyActionVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_ModifyActionVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ModifyActionVector values) {
    mte_csharpPINVOKE.std_ModifyActionVector_SetRange(swigCPtr, index, ModifyActionVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
