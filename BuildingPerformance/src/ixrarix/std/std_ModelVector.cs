/*
 * Lets managed code use a native vector of ModifyAction objects as a list. Each operation passes
 * the HandleRef in swigCPtr to a mte_csharpPINVOKE function, and calls that can fail then check
 * SWIGPendingException and rethrow the error the native side recorded. swigCMemOwn decides whether
 * Dispose or the finalizer deletes the native vector, and swigRelease passes that duty to a
 * caller. The indexer and enumerator return wrappers that point into the vector without owning
 * anything. CopyTo and ToArray return copies that own themselves. The nested enumerator walks by
 * index and stops once the element count changes between steps.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {
    public class ModelVector : IDisposable, IEnumerable<ixrarix.mte.spatial.Model>
    {
        /// <summary>
        /// Handle to the native vector. It becomes a zero handle after Dispose or release, and
        /// Dispose checks for that so it acts only once.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper is responsible for deleting the native vector. It is cleared
        /// before deletion, or on release, so deletion happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        internal ModelVector(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null
        /// pointer instead of throwing here.
        /// </summary>
        internal static HandleRef getCPtr(ModelVector obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Moves ownership of the native vector to the caller. It throws if this wrapper does not
        /// own the vector; otherwise it returns the handle and leaves the wrapper empty. A null
        /// wrapper yields a zero handle.
        /// </summary>
        internal static HandleRef swigRelease(ModelVector obj)
        {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                // The flag is cleared first so the Dispose below zeroes the handle without
                // deleting the vector the caller now owns.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs only for wrappers that were never disposed, and deletes the native vector only if
        /// it is still owned.
        /// </summary>
        ~ModelVector() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            // The lock serialises concurrent Dispose calls on one wrapper, so only one of them
            // sees the non-zero handle.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        mte_csharpPINVOKE.delete_std_ModelVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

/// <summary>
/// Creates an owned empty vector through the default constructor, then appends the elements one by
/// one. The foreach casts each element to Model, so an element of another type throws
/// InvalidCastException partway through.
/// </summary>
public ModelVector(System.Collections.IEnumerable c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (ixrarix.mte.spatial.Model element in c) {
    this.Add(element);
  }
}

public ModelVector(System.Collections.Generic.IEnumerable<ixrarix.mte.spatial.Model> c) : this() {
  if (c == null)
    throw new ArgumentNullException("c");
  foreach (ixrarix.mte.spatial.Model element in c) {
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
    /// The getter returns a Model that refers to the element inside this vector and owns nothing,
    /// so it stays valid only while the vector and that slot do. The setter passes the value's
    /// handle to native code to store.
    /// </summary>
    public ixrarix.mte.spatial.Model this[int index]  {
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
        // Refuses a capacity below the current element count. For example, with Count 5, setting 3
        // throws, while setting 10 reserves room for 10 elements.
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

    public void CopyTo(ixrarix.mte.spatial.Model[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(ixrarix.mte.spatial.Model[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates the arguments, then copies count elements from position index into array starting
    /// at arrayIndex. Example: with Count 4, index 1, count 3, arrayIndex 2 and an array of length
    /// 5, the sums are 4 and 5, both within bounds, so elements 1 to 3 land in slots 2 to 4.
    /// </summary>
    public void CopyTo(int index, ixrarix.mte.spatial.Model[] array, int arrayIndex, int count)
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
      // getitemcopy gives owning copies, so the array's elements stay valid after later changes to
      // the vector.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    public ixrarix.mte.spatial.Model[] ToArray() {
      ixrarix.mte.spatial.Model[] array = new ixrarix.mte.spatial.Model[this.Count];
      this.CopyTo(array);
      return array;
    }

    IEnumerator<ixrarix.mte.spatial.Model> System.Collections.Generic.IEnumerable<ixrarix.mte.spatial.Model>.GetEnumerator() {
      return new ModelVectorEnumerator(this);
    }

    IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new ModelVectorEnumerator(this);
    }

    /// <summary>
    /// Returning the concrete enumerator type makes foreach on a ModelVector bind to this overload.
    /// </summary>
    public ModelVectorEnumerator GetEnumerator() {
      return new ModelVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ModelVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.spatial.Model>, IDisposable
    {
      private ModelVector collectionRef;
      private int currentIndex;
      private object currentObject;
      /// <summary>
      /// Element count captured at construction. MoveNext and Reset compare against it to detect a
      /// change in size.
      /// </summary>
      private int currentSize;

      public ModelVectorEnumerator(ModelVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public ixrarix.mte.spatial.Model Current {
        // Before the first MoveNext the index is -1. A null currentObject means the last MoveNext
        // returned false.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (ixrarix.mte.spatial.Model)currentObject;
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
        // Advances only while a next index exists and the count still matches the snapshot. For a
        // 3-element vector the fourth call tests 2+1 < 3, which is false, so it returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // The value is read through the indexer, so it is a non-owning view into the vector.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The fields are reset before the size check, so the enumerator is rewound even when Reset
      /// throws.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Frees nothing native; it only puts the enumerator back in its not-started state.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  public ModelVector() : this(mte_csharpPINVOKE.new_std_ModelVector__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the native contents of other into a new owned vector. A null other is passed as a zero
  /// handle.
  /// </summary>
  public ModelVector(ModelVector other) : this(mte_csharpPINVOKE.new_std_ModelVector__SWIG_1(ModelVector.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ModelVector_Clear(swigCPtr);
  }

  public void Add(ixrarix.mte.spatial.Model x) {
    mte_csharpPINVOKE.std_ModelVector_Add(swigCPtr, ixrarix.mte.spatial.Model.getCPtr(x));
    // The native call records a failure as a pending exception instead of throwing across the
    // boundary, so the check must come straight after the call.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = mte_csharpPINVOKE.std_ModelVector_size(swigCPtr);
    return ret;
  }

  private bool empty() {
    bool ret = mte_csharpPINVOKE.std_ModelVector_empty(swigCPtr);
    return ret;
  }

  private uint capacity() {
    uint ret = mte_csharpPINVOKE.std_ModelVector_capacity(swigCPtr);
    return ret;
  }

  private void reserve(uint n) {
    mte_csharpPINVOKE.std_ModelVector_reserve(swigCPtr, n);
  }

  public ModelVector(int capacity) : this(mte_csharpPINVOKE.new_std_ModelVector__SWIG_2(capacity), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps a copy of the element and owns it, unlike getitem, whose wrapper owns nothing.
  /// </summary>
  private ixrarix.mte.spatial.Model getitemcopy(int index) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.std_ModelVector_getitemcopy(swigCPtr, index), true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private ixrarix.mte.spatial.Model getitem(int index) {
    ixrarix.mte.spatial.Model ret = new ixrarix.mte.spatial.Model(mte_csharpPINVOKE.std_ModelVector_getitem(swigCPtr, index), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, ixrarix.mte.spatial.Model val) {
    mte_csharpPINVOKE.std_ModelVector_setitem(swigCPtr, index, ixrarix.mte.spatial.Model.getCPtr(val));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(ModelVector values) {
    mte_csharpPINVOKE.std_ModelVector_AddRange(swigCPtr, ModelVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelVector GetRange(int index, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ModelVector_GetRange(swigCPtr, index, count);
    // A zero pointer from native code becomes null. Otherwise the caller owns the returned vector.
    ModelVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ModelVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, ixrarix.mte.spatial.Model x) {
    mte_csharpPINVOKE.std_ModelVector_Insert(swigCPtr, index, ixrarix.mte.spatial.Model.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, ModelVector values) {
    mte_csharpPINVOKE.std_ModelVector_InsertRange(swigCPtr, index, ModelVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    mte_csharpPINVOKE.std_ModelVector_RemoveAt(swigCPtr, index);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    mte_csharpPINVOKE.std_ModelVector_RemoveRange(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code for a vector built from value repeated count times. The caller owns the
  /// result, or gets null for a zero pointer.
  /// </summary>
  public static ModelVector Repeat(ixrarix.mte.spatial.Model value, int count) {
    global::System.IntPtr cPtr = mte_csharpPINVOKE.std_ModelVector_Repeat(ixrarix.mte.spatial.Model.getCPtr(value), count);
    ModelVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new ModelVector(cPtr, true);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    mte_csharpPINVOKE.std_ModelVector_Reverse__SWIG_0(swigCPtr);
  }

  public void Reverse(int index, int count) {
    mte_csharpPINVOKE.std_ModelVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, ModelVector values) {
    mte_csharpPINVOKE.std_ModelVector_SetRange(swigCPtr, index, ModelVector.getCPtr(values));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
