/*
 * Exposes an unmanaged map from Key to ComponentLocation as an IDictionary. Each operation passes
 * the handle in swigCPtr to a mte_csharpPINVOKE function, and keys cross that boundary as int. The
 * native map is deleted by Dispose or by the finalizer, but only while swigCMemOwn is set;
 * swigRelease hands ownership to the caller. Enumeration, Keys, Values and CopyTo all start from a
 * key snapshot read through a native iterator, then fetch each value through the indexer, so every
 * value read is a separate native lookup. Calls that can fail natively check SWIGPendingException
 * afterwards and rethrow there.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
namespace ixrarix.std {

public class KeyToComponentLocationMap : IDictionary<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>, IDisposable, IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>>, IEnumerable
 {
  /// <summary>
  /// Handle to the native map; it becomes a zero pointer after disposal, and later Dispose calls
  /// test for that to do nothing.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map; it is cleared before deletion so the
  /// deletion can happen only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal KeyToComponentLocationMap(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyToComponentLocationMap obj) {
    // A null wrapper becomes a zero pointer instead of dereferencing obj.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native map to the caller. The flag is cleared before Dispose, so
  /// the map survives while this wrapper's handle is zeroed and the old handle is returned. Throws
  /// if this wrapper did not own the map; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(KeyToComponentLocationMap obj) {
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

  ~KeyToComponentLocationMap() {
    // Runs with disposing false, which still deletes the native map if this wrapper owns it.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native map is already released, so the finalizer has nothing left to do.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls on this object, and the zero-handle check turns
    // repeat calls into no-ops.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_KeyToComponentLocationMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public ixrarix.mte.hvac.ComponentLocation this[ixrarix.mte.Key key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  public bool TryGetValue(ixrarix.mte.Key key, out ixrarix.mte.hvac.ComponentLocation value) {
    // Costs two native calls, ContainsKey and then getitem; a missing key gives null and false
    // without reaching getitem.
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
  /// Built afresh on each access. An iterator is created only when the map is non-empty, advanced
  /// exactly Count times, then destroyed, so the returned list is a copy that does not follow later
  /// changes.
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

  public ICollection<ixrarix.mte.hvac.ComponentLocation> Values {
    get {
      System.Collections.Generic.ICollection<ixrarix.mte.hvac.ComponentLocation> vals = new System.Collections.Generic.List<ixrarix.mte.hvac.ComponentLocation>();
      // Goes through the enumerator, which takes its own Keys snapshot and then looks up each
      // value, so n entries cost roughly 2n native calls.
      foreach (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation> item) {
    // Removes the key only when Contains matches the stored value; otherwise returns false and
    // leaves the map untouched.
    if (Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  public bool Contains(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation> item) {
    // Uses ==, and the indexer builds a new wrapper object on every read, so the outcome rests on
    // how ComponentLocation defines ==.
    if (this[item.Key] == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// All checks run before anything is written. Example: with Count 3 and an array of length 5,
  /// arrayIndex 2 fills slots 2 to 4, while arrayIndex 3 throws because 3+3 exceeds 5.
  /// </summary>
  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>[] array, int arrayIndex) {
    if (array == null)
      throw new System.ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    if (arrayIndex+this.Count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");

    // Keys is read once, so each slot pairs a snapshot key with a fresh indexer lookup.
    System.Collections.Generic.IList<ixrarix.mte.Key> keyList = new System.Collections.Generic.List<ixrarix.mte.Key>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      ixrarix.mte.Key currentKey = keyList[i];
      array.SetValue(new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>>.GetEnumerator() {
    return new KeyToComponentLocationMapEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new KeyToComponentLocationMapEnumerator(this);
  }

  /// <summary>
  /// Public overload so that foreach on a variable of this type binds to the concrete enumerator
  /// without the interface.
  /// </summary>
  public KeyToComponentLocationMapEnumerator GetEnumerator() {
    return new KeyToComponentLocationMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class KeyToComponentLocationMapEnumerator : IEnumerator, IDisposable, IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>>
  {
    private KeyToComponentLocationMap collectionRef;
    private System.Collections.Generic.IList<ixrarix.mte.Key> keyCollection;
    /// <summary>
    /// Holds -1 before the first MoveNext, a state that Current rejects.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at construction; MoveNext stops once the live Count differs from it.
    /// </summary>
    private int currentSize;

    public KeyToComponentLocationMapEnumerator(KeyToComponentLocationMap collection) {
      collectionRef = collection;
      // Key snapshot taken once; MoveNext indexes into it, so later key changes are noticed only
      // through the size check.
      keyCollection = new System.Collections.Generic.List<ixrarix.mte.Key>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation> Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        // After the last element, MoveNext clears currentObject without advancing currentIndex, so
        // a read past the end lands on this check.
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>)currentObject;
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
      // Example: with 2 entries, the first and second calls return true at indexes 0 and 1; the
      // third finds 2 < 2 false and returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        ixrarix.mte.Key currentKey = keyCollection[currentIndex];
        currentObject = new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.ComponentLocation>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // Resets the position first, then throws if the size changed; the key snapshot is not
      // refreshed.
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        // Only clears the position; the map itself is left alone.
        currentIndex = -1;
        currentObject = null;
      }
  }


  /// <summary>
  /// Creates an empty native map owned by this wrapper.
  /// </summary>
  public KeyToComponentLocationMap() : this(mte_csharpPINVOKE.new_std_KeyToComponentLocationMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies the other map on the native side; a null argument is passed as a zero pointer, and a
  /// native error is rethrown here.
  /// </summary>
  public KeyToComponentLocationMap(KeyToComponentLocationMap other) : this(mte_csharpPINVOKE.new_std_KeyToComponentLocationMap__SWIG_1(KeyToComponentLocationMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_KeyToComponentLocationMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_KeyToComponentLocationMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_KeyToComponentLocationMap_Clear(swigCPtr);
  }

  private ixrarix.mte.hvac.ComponentLocation getitem(ixrarix.mte.Key key) {
    // Wraps the returned pointer with ownership flag false, the same flag this class's own
    // internal constructor reads as not owning.
    ixrarix.mte.hvac.ComponentLocation ret = new ixrarix.mte.hvac.ComponentLocation(mte_csharpPINVOKE.std_KeyToComponentLocationMap_getitem(swigCPtr, (int)key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(ixrarix.mte.Key key, ixrarix.mte.hvac.ComponentLocation x) {
    // Backs the indexer setter; the value is passed as the handle from ComponentLocation.getCPtr.
    mte_csharpPINVOKE.std_KeyToComponentLocationMap_setitem(swigCPtr, (int)key, ixrarix.mte.hvac.ComponentLocation.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToComponentLocationMap_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.Key key, ixrarix.mte.hvac.ComponentLocation value) {
    // Both Add overloads end here; a native failure is rethrown as the pending exception.
    mte_csharpPINVOKE.std_KeyToComponentLocationMap_Add(swigCPtr, (int)key, ixrarix.mte.hvac.ComponentLocation.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToComponentLocationMap_Remove(swigCPtr, (int)key);
  }

  /// <summary>
  /// Returns a raw iterator that must be passed to destroy_iterator; Keys is its only caller and
  /// does that pairing.
  /// </summary>
  private global::System.IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_KeyToComponentLocationMap_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Advances the iterator and casts the int result back to Key; Keys calls it exactly Count times.
  /// </summary>
  private ixrarix.mte.Key get_next_key(global::System.IntPtr swigiterator) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.std_KeyToComponentLocationMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(global::System.IntPtr swigiterator) {
    mte_csharpPINVOKE.std_KeyToComponentLocationMap_destroy_iterator(swigCPtr, swigiterator);
  }

}

}
