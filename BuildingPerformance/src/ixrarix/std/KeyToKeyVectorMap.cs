/*
 * Presents an unmanaged map from Key to KeyVector as an IDictionary. Every call forwards the
 * swigCPtr handle to a mte_csharpPINVOKE function, with keys passed as int. Ownership rides on
 * swigCMemOwn: Dispose or the finalizer deletes the native map only while it is set, and
 * swigRelease gives it up. Keys walks a native iterator for Count steps, and the enumerator,
 * Values and CopyTo build on that snapshot with one indexer lookup per key. Native failures are
 * rethrown after each fallible call by checking SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace ixrarix.std {

public class KeyToKeyVectorMap : IDictionary<ixrarix.mte.Key, KeyVector>, IDisposable, IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>>, IEnumerable
 {
  /// <summary>
  /// Native map handle, zeroed once disposed so that repeat disposal does nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set when this wrapper is responsible for deleting the native map; cleared just before
  /// deletion.
  /// </summary>
  protected bool swigCMemOwn;

  internal KeyToKeyVectorMap(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyToKeyVectorMap obj) {
    // Maps a null wrapper to a zero pointer.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native map to the caller: the flag is cleared first so Dispose only zeroes the
  /// handle, and the old handle is returned. Throws if this wrapper does not own the map.
  /// </summary>
  internal static HandleRef swigRelease(KeyToKeyVectorMap obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~KeyToKeyVectorMap() {
    // Finalizer path; deletes the native map if it is still owned.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Nothing remains for the finalizer once the map is released.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking plus the zero-handle test makes concurrent or repeated Dispose calls delete the map
    // at most once.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_KeyToKeyVectorMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public KeyVector this[ixrarix.mte.Key key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  public bool TryGetValue(ixrarix.mte.Key key, out KeyVector value) {
    // Two native calls when the key exists; a missing key returns null and false.
    if (ContainsKey(key)) {
      value = this[key];
      return true;
    } else {
      value = null;
      return false;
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

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// A new list on every access, filled by an iterator that is opened only for a non-empty map,
  /// stepped Count times and then destroyed.
  /// </summary>
  public System.Collections.Generic.ICollection<ixrarix.mte.Key> Keys {
    get {
      System.Collections.Generic.ICollection<ixrarix.mte.Key> keys = new System.Collections.Generic.List<ixrarix.mte.Key>();
      int size = this.Count;
      if (size > 0) {
        global::System.IntPtr iter = this.create_iterator_begin();
        for (int i = 0; i < size; i++) {
          keys.Add(this.get_next_key(iter));
        }
        this.destroy_iterator(iter);
      }
      return keys;
    }
  }

  public ICollection<KeyVector> Values {
    get {
      System.Collections.Generic.ICollection<KeyVector> vals = new System.Collections.Generic.List<KeyVector>();
      // Each pass through the enumerator reads a fresh Keys snapshot, then does one lookup per
      // key.
      foreach (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<ixrarix.mte.Key, KeyVector> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<ixrarix.mte.Key, KeyVector> item) {
    // The key is removed only if its stored value matches the pair under Contains.
    if (Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  public bool Contains(KeyValuePair<ixrarix.mte.Key, KeyVector> item) {
    // == is applied to a freshly created KeyVector wrapper from the indexer, so the outcome
    // depends on KeyVector's == definition.
    if (this[item.Key] == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// Validation comes first. Example: Count 4 with array length 4 works only with arrayIndex 0,
  /// since 1+4 exceeds 4.
  /// </summary>
  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>[] array, int arrayIndex) {
    if (array == null)
      throw new System.ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    if (arrayIndex+this.Count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");

    // One key snapshot drives the copy; values come from separate indexer reads.
    System.Collections.Generic.IList<ixrarix.mte.Key> keyList = new System.Collections.Generic.List<ixrarix.mte.Key>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      ixrarix.mte.Key currentKey = keyList[i];
      array.SetValue(new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>>.GetEnumerator() {
    return new KeyToKeyVectorMapEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new KeyToKeyVectorMapEnumerator(this);
  }

  /// <summary>
  /// Concrete-typed overload picked by foreach on this type.
  /// </summary>
  public KeyToKeyVectorMapEnumerator GetEnumerator() {
    return new KeyToKeyVectorMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class KeyToKeyVectorMapEnumerator : IEnumerator, IDisposable, IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>>
  {
    private KeyToKeyVectorMap collectionRef;
    private System.Collections.Generic.IList<ixrarix.mte.Key> keyCollection;
    /// <summary>
    /// -1 means not started; MoveNext increments it before each read.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Size at construction, compared with the live Count on every MoveNext.
    /// </summary>
    private int currentSize;

    public KeyToKeyVectorMapEnumerator(KeyToKeyVectorMap collection) {
      collectionRef = collection;
      // Keys is read once here; later keys are never added to this list.
      keyCollection = new System.Collections.Generic.List<ixrarix.mte.Key>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector> Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        // After MoveNext returns false, currentObject is null, so this check is the one that
        // throws.
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>)currentObject;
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
      // Example: with 1 entry, the first call moves to index 0 and returns true; the next call
      // returns false. Removing an entry in between also returns false, because the size no longer
      // matches.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        ixrarix.mte.Key currentKey = keyCollection[currentIndex];
        currentObject = new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, KeyVector>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Throws after resetting if the map size changed since construction.
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        // Clears the position only; the map is not disposed.
        currentIndex = -1;
        currentObject = null;
      }
  }


  /// <summary>
  /// New empty native map owned by this wrapper.
  /// </summary>
  public KeyToKeyVectorMap() : this(mte_csharpPINVOKE.new_std_KeyToKeyVectorMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Native copy of other; a null other goes through as a zero pointer.
  /// </summary>
  public KeyToKeyVectorMap(KeyToKeyVectorMap other) : this(mte_csharpPINVOKE.new_std_KeyToKeyVectorMap__SWIG_1(KeyToKeyVectorMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_KeyToKeyVectorMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_KeyToKeyVectorMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_KeyToKeyVectorMap_Clear(swigCPtr);
  }

  private KeyVector getitem(ixrarix.mte.Key key) {
    // The KeyVector wrapper gets ownership flag false, and a new one is created on each lookup.
    KeyVector ret = new KeyVector(mte_csharpPINVOKE.std_KeyToKeyVectorMap_getitem(swigCPtr, (int)key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(ixrarix.mte.Key key, KeyVector x) {
    // Indexer setter path; the value travels as KeyVector.getCPtr's handle.
    mte_csharpPINVOKE.std_KeyToKeyVectorMap_setitem(swigCPtr, (int)key, KeyVector.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToKeyVectorMap_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.Key key, KeyVector value) {
    // Shared end of both Add overloads; native errors are rethrown here.
    mte_csharpPINVOKE.std_KeyToKeyVectorMap_Add(swigCPtr, (int)key, KeyVector.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToKeyVectorMap_Remove(swigCPtr, (int)key);
  }

  /// <summary>
  /// The caller must free the returned iterator with destroy_iterator, as Keys does.
  /// </summary>
  private global::System.IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_KeyToKeyVectorMap_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Returns the next key as Key; Keys stops after Count calls.
  /// </summary>
  private ixrarix.mte.Key get_next_key(global::System.IntPtr swigiterator) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.std_KeyToKeyVectorMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(global::System.IntPtr swigiterator) {
    mte_csharpPINVOKE.std_KeyToKeyVectorMap_destroy_iterator(swigCPtr, swigiterator);
  }

}

}
