/*
 * Wraps a native map from Key to SurfaceSummary behind IDictionary, forwarding every operation
 * through mte_csharpPINVOKE on the handle held in swigCPtr, with keys passed to native code as
 * ints. Keys walks a native iterator for exactly Count steps, and Values, CopyTo and the
 * enumerator build on that key list, looking each value up by key. Native calls that can fail
 * leave a pending exception, which is checked and rethrown right after the call. Disposal deletes
 * the native map only while this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

public class SurfaceSummaryMap : IDisposable, IDictionary<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> {
  /// <summary>
  /// Handle to the native map; HandleRef keeps this wrapper reachable for the duration of each
  /// native call, and Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native map; it is cleared before
  /// deletion so a later Dispose or the finalizer never deletes twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal SurfaceSummaryMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// the call failing on null in managed code.
  /// </summary>
  internal static HandleRef getCPtr(SurfaceSummaryMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller: clearing the flag first makes Dispose zero the handle without
  /// deleting the map, and the saved handle is returned. Throws if this wrapper never owned the
  /// map.
  /// </summary>
  internal static HandleRef swigRelease(SurfaceSummaryMap obj) {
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

  ~SurfaceSummaryMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletion needs both a nonzero handle and ownership; because the handle is zeroed afterwards,
  /// repeated calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        mte_csharpPINVOKE.delete_std_SurfaceSummaryMap(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Both accessors go straight to native code, so reading a missing key is left to the native side
  /// and surfaces as a rethrown pending exception.
  /// </summary>
  public ixrarix.mte.SurfaceSummary this[ixrarix.mte.Key key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Costs two native calls, a ContainsKey check and then an indexer lookup; on a miss the out
  /// value is null.
  /// </summary>
  public bool TryGetValue(ixrarix.mte.Key key, out ixrarix.mte.SurfaceSummary value) {
    if (this.ContainsKey(key)) {
      value = this[key];
      return true;
    }
    value = null;
    return false;
  }

  public bool IsEmpty {
    get {
      return empty();
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int.
      return (int)size();
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public ICollection<ixrarix.mte.Key> Keys {
    get {
      // Returns a fresh managed list, so later changes to the map are not reflected in it.
      ICollection<ixrarix.mte.Key> keys = new List<ixrarix.mte.Key>();
      int size = this.Count;
      // The native iterator is created only for a non-empty map and is advanced exactly Count
      // times before being destroyed, e.g. Count 3 gives three get_next_key calls.
      if (size > 0) {
        IntPtr iter = create_iterator_begin();
        for (int i = 0; i < size; i++) {
          keys.Add(get_next_key(iter));
        }
        destroy_iterator(iter);
      }
      return keys;
    }
  }

  public ICollection<ixrarix.mte.SurfaceSummary> Values {
    get {
      ICollection<ixrarix.mte.SurfaceSummary> vals = new List<ixrarix.mte.SurfaceSummary>();
      // Goes through the enumerator, so each value costs one more native lookup by key.
      foreach (KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> item) {
    Add(item.Key, item.Value);
  }

  public bool Remove(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> item) {
    // The && short-circuits, so the key is removed only when the stored value matches item.Value.
    return Contains(item) && Remove(item.Key);
  }

  public bool Contains(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> item) {
    // Looks the key up through the indexer and compares with the == operator of SurfaceSummary.
    if (this[item.Key] == item.Value) {
      return true;
    }
    return false;
  }

  public void CopyTo(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>[] array) {
    CopyTo(array, 0);
  }

  public void CopyTo(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Example: Count 3 and array length 5 allow arrayIndex up to 2 (2+3=5); arrayIndex 3 gives 6 >
    // 5 and throws.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Snapshots the keys first, then fetches each value by key into consecutive slots starting at
    // arrayIndex.
    IList<ixrarix.mte.Key> keyList = new List<ixrarix.mte.Key>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      ixrarix.mte.Key currentKey = keyList[i];
      array.SetValue(new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>> IEnumerable<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>>.GetEnumerator() {
    return new SurfaceSummaryMapEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SurfaceSummaryMapEnumerator(this);
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type so foreach can use it directly; the
  /// two explicit interface versions return the same type.
  /// </summary>
  public SurfaceSummaryMapEnumerator GetEnumerator() {
    return new SurfaceSummaryMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class SurfaceSummaryMapEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>>, IDisposable {
    private SurfaceSummaryMap collectionRef;
    /// <summary>
    /// Key snapshot taken at construction; MoveNext indexes into it rather than walking the native
    /// map.
    /// </summary>
    private IList<ixrarix.mte.Key> keyCollection;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count at construction, compared against the live Count to detect a size change.
    /// </summary>
    private int currentSize;

    public SurfaceSummaryMapEnumerator(SurfaceSummaryMap collection) {
      collectionRef = collection;
      keyCollection = new List<ixrarix.mte.Key>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary> Current {
      get {
        // Checks run in order: not started, past the end, then no current pair because the last
        // MoveNext failed.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>)currentObject;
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
      // Example: with 2 entries, index -1 moves to 0 and index 1 fails since 2 < 2 is false; any
      // change in Count also fails the move.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        ixrarix.mte.Key key = keyCollection[currentIndex];
        // The value is fetched from the map at move time, so a value replaced before this step is
        // seen as its new value.
        currentObject = new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.SurfaceSummary>(key, collectionRef[key]);
        return moveOkay;
      } else {
        // Clearing the pair makes a later Current throw instead of returning a stale entry.
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// State is reset before the size check, so the enumerator is back at the start even when this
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
    /// Only resets position; the map and its native memory are untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public SurfaceSummaryMap() : this(mte_csharpPINVOKE.new_std_SurfaceSummaryMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Creates a native copy of other, owned by the new wrapper.
  /// </summary>
  public SurfaceSummaryMap(SurfaceSummaryMap other) : this(mte_csharpPINVOKE.new_std_SurfaceSummaryMap__SWIG_1(SurfaceSummaryMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_SurfaceSummaryMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_SurfaceSummaryMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_SurfaceSummaryMap_Clear(swigCPtr);
  }

  private ixrarix.mte.SurfaceSummary getitem(ixrarix.mte.Key key) {
    // The returned wrapper is non-owning, so disposing it never frees the native value it points
    // to.
    ixrarix.mte.SurfaceSummary ret = new ixrarix.mte.SurfaceSummary(mte_csharpPINVOKE.std_SurfaceSummaryMap_getitem(swigCPtr, (int)key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(ixrarix.mte.Key key, ixrarix.mte.SurfaceSummary x) {
    // Passes the native pointer of x; a null x becomes a zero handle through getCPtr.
    mte_csharpPINVOKE.std_SurfaceSummaryMap_setitem(swigCPtr, (int)key, ixrarix.mte.SurfaceSummary.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_SurfaceSummaryMap_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.Key key, ixrarix.mte.SurfaceSummary value) {
    mte_csharpPINVOKE.std_SurfaceSummaryMap_Add(swigCPtr, (int)key, ixrarix.mte.SurfaceSummary.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_SurfaceSummaryMap_Remove(swigCPtr, (int)key);
  }

  private IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_SurfaceSummaryMap_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Advances the native iterator and converts the int it yields back to Key.
  /// </summary>
  private ixrarix.mte.Key get_next_key(IntPtr swigiterator) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.std_SurfaceSummaryMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    mte_csharpPINVOKE.std_SurfaceSummaryMap_destroy_iterator(swigCPtr, swigiterator);
  }
}

}
