/*
 * Presents a native map from Key to OpeningSummary as a .NET IDictionary, forwarding each count,
 * lookup, insertion and removal to mte_csharpPINVOKE through the handle in swigCPtr. Keys cross
 * the boundary as int casts and values as native pointers taken from OpeningSummary.getCPtr. Key
 * lists come from walking a native iterator exactly Count steps. Values, CopyTo and the nested
 * enumerator all start from that key snapshot and then fetch each value again through the indexer.
 * Dispose, the finalizer and swigRelease all zero the handle, so any later call passes a zero
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

/// <summary>
/// Managed wrapper over one native map whose lifetime is governed by swigCMemOwn.
/// </summary>
[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Portability", "CA1901:PInvokeDeclarationsShouldBePortable", Justification = "From SWIG")]
public class OpeningSummaryMap :  IDisposable, IDictionary<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>> {
  /// <summary>
  /// Native map address; HandleRef keeps this wrapper reachable for the length of each native call,
  /// and Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map itself; false when the map is owned
  /// elsewhere or ownership was handed off through swigRelease.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without copying; cMemoryOwn decides whether Dispose later
  /// deletes it.
  /// </summary>
  internal OpeningSummaryMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(OpeningSummaryMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership of the native map to the caller and returns its handle, leaving this
  /// wrapper unusable; throws ApplicationException when the wrapper does not own the memory.
  /// </summary>
  internal static HandleRef swigRelease(OpeningSummaryMap obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Must come before Dispose: with the flag still set, Dispose would delete the native map the
      // caller is taking over.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, releasing owned native memory at collection time.
  /// </summary>
  ~OpeningSummaryMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this, deletes the native map only when the handle is non-zero and owned, then
  /// zeroes the handle; a second call finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_OpeningSummaryMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a wrapper created with ownership false, so disposing it never deletes the
  /// entry held in the map.
  /// </summary>
  public ixrarix.mte.OpeningSummary this[ixrarix.mte.Key key]  {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Makes two native calls, ContainsKey then getitem; a missing key yields null and false without
  /// reaching getitem.
  /// </summary>
  public bool TryGetValue(ixrarix.mte.Key key, out ixrarix.mte.OpeningSummary value) {
    if (this.ContainsKey(key)) {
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
  /// Builds a fresh List on every call, so the result is a snapshot that later map changes do not
  /// alter. For Count 3 it creates one iterator, calls get_next_key three times and destroys the
  /// iterator; for an empty map no iterator is created.
  /// </summary>
  public System.Collections.Generic.ICollection<ixrarix.mte.Key> Keys {
    get {
      System.Collections.Generic.ICollection<ixrarix.mte.Key> keys = new System.Collections.Generic.List<ixrarix.mte.Key>();
      int size = this.Count;
      if (size > 0) {
        IntPtr iter = this.create_iterator_begin();
        for (int i = 0; i < size; i++) {
          keys.Add(this.get_next_key(iter));
        }
        this.destroy_iterator(iter);
      }
      return keys;
    }
  }

  /// <summary>
  /// Enumerating this takes a Keys snapshot and then calls the indexer once per key, so n entries
  /// cost n native getitem calls plus the key walk.
  /// </summary>
  public System.Collections.Generic.ICollection<ixrarix.mte.OpeningSummary> Values {
    get {
      System.Collections.Generic.ICollection<ixrarix.mte.OpeningSummary> vals = new System.Collections.Generic.List<ixrarix.mte.OpeningSummary>();
      foreach (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes the key only when Contains reports that the stored value matches item.Value; otherwise
  /// returns false and leaves the map unchanged.
  /// </summary>
  public bool Remove(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary> item) {
    if (Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  /// <summary>
  /// Reads the value through the indexer and compares it with item.Value using the == operator of
  /// OpeningSummary.
  /// </summary>
  public bool Contains(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary> item) {
    if (this[item.Key] == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// Validates before writing anything: with Count 3, arrayIndex 2 and array length 4, 2+3 exceeds
  /// 4 and it throws; with length 5 it fills slots 2, 3 and 4.
  /// </summary>
  public void CopyTo(System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>[] array, int arrayIndex) {
    if (array == null) {
      throw new System.ArgumentNullException("array");
    }
    if (arrayIndex < 0) {
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    }
    if (array.Rank > 1) {
      throw new System.ArgumentException("Multi dimensional array.", "array");
    }
    if (arrayIndex+this.Count > array.Length) {
      throw new System.ArgumentException("Number of elements to copy is too large.");
    }

    // Copies the Keys snapshot into an IList so each key can be paired with its index offset.
    System.Collections.Generic.IList<ixrarix.mte.Key> keyList = new System.Collections.Generic.List<ixrarix.mte.Key>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      ixrarix.mte.Key currentKey = keyList[i];
      array.SetValue(new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  /// <summary>
  /// All three GetEnumerator forms return the same enumerator type; the public one lets foreach use
  /// it directly without going through the interface.
  /// </summary>
  System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>>.GetEnumerator() {
    return new OpeningSummaryMapEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new OpeningSummaryMapEnumerator(this);
  }

  public OpeningSummaryMapEnumerator GetEnumerator() {
    return new OpeningSummaryMapEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class OpeningSummaryMapEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>> {
    /// <summary>
    /// Map whose values are read live on each MoveNext.
    /// </summary>
    private OpeningSummaryMap collectionRef;
    /// <summary>
    /// Keys captured once at construction; positions index into this list, not into the native map.
    /// </summary>
    private System.Collections.Generic.IList<ixrarix.mte.Key> keyCollection;
    /// <summary>
    /// Minus one means MoveNext has not yet been called.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Boxed KeyValuePair for the current position; null before the first move and after any failed
    /// move.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count at construction, compared with the live Count on each MoveNext and Reset to notice
    /// size changes.
    /// </summary>
    private int currentSize;

    public OpeningSummaryMapEnumerator(OpeningSummaryMap collection) {
      collectionRef = collection;
      keyCollection = new System.Collections.Generic.List<ixrarix.mte.Key>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary> Current {
      // Checks run in order: not started, past the last index, then no current pair.
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Reads the live Count on every call and advances only while the next index is inside it and
    /// the size is unchanged. Built over 3 keys, it fails as soon as the map grows to 4. The value
    /// is fetched at move time, so value edits made after construction are seen.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        ixrarix.mte.Key currentKey = keyCollection[currentIndex];
        currentObject = new System.Collections.Generic.KeyValuePair<ixrarix.mte.Key, ixrarix.mte.OpeningSummary>(currentKey, collectionRef[currentKey]);
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Position is reset before the size check, so even when it throws the enumerator is back
    /// before the first element.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }
    
    /// <summary>
    /// Only clears the position; the key walk already destroyed its native iterator inside Keys, so
    /// nothing native is held here.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }

  }

  /// <summary>
  /// Creates a new native map owned by this wrapper.
  /// </summary>
  public OpeningSummaryMap() : this(mte_csharpPINVOKE.new_std_OpeningSummaryMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a native copy of other; a null other is passed as a zero handle, and any pending native
  /// exception is rethrown here.
  /// </summary>
  public OpeningSummaryMap(OpeningSummaryMap other) : this(mte_csharpPINVOKE.new_std_OpeningSummaryMap__SWIG_1(OpeningSummaryMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native count as uint; Count casts it to int.
  /// </summary>
  private uint size() {
    return mte_csharpPINVOKE.std_OpeningSummaryMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_OpeningSummaryMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_OpeningSummaryMap_Clear(swigCPtr);
  }

  /// <summary>
  /// The returned wrapper does not own its pointer; an exception recorded by the native call is
  /// retrieved and thrown after the wrapper is built.
  /// </summary>
  private ixrarix.mte.OpeningSummary getitem(ixrarix.mte.Key key) {
    ixrarix.mte.OpeningSummary ret = new ixrarix.mte.OpeningSummary(mte_csharpPINVOKE.std_OpeningSummaryMap_getitem(swigCPtr, (int)key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the key as int and the value by its native pointer, then rethrows any pending native
  /// exception.
  /// </summary>
  private void setitem(ixrarix.mte.Key key, ixrarix.mte.OpeningSummary x) {
    mte_csharpPINVOKE.std_OpeningSummaryMap_setitem(swigCPtr, (int)key, ixrarix.mte.OpeningSummary.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native membership test; unlike Add and getitem, it does not check for a pending exception.
  /// </summary>
  public bool ContainsKey(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_OpeningSummaryMap_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.Key key, ixrarix.mte.OpeningSummary value) {
    mte_csharpPINVOKE.std_OpeningSummaryMap_Add(swigCPtr, (int)key, ixrarix.mte.OpeningSummary.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result directly, without checking for a pending exception.
  /// </summary>
  public bool Remove(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_OpeningSummaryMap_Remove(swigCPtr, (int)key);
  }

  /// <summary>
  /// Returns a raw iterator that must be handed to destroy_iterator once the walk ends.
  /// </summary>
  private IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_OpeningSummaryMap_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Advances the iterator and casts the int result back to Key; Keys limits the calls to Count so
  /// the walk never runs past the end.
  /// </summary>
  private ixrarix.mte.Key get_next_key(IntPtr swigiterator) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.std_OpeningSummaryMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    mte_csharpPINVOKE.std_OpeningSummaryMap_destroy_iterator(swigCPtr, swigiterator);
  }

}

}
