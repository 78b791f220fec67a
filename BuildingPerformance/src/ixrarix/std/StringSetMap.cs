/*
 * Presents a native map from strings to string sets as an IDictionary<string, StringSet>. Lookups,
 * inserts, removals and counts are forwarded to mte_csharpPINVOKE on the held handle. Values come
 * back as non-owning StringSet wrappers over sets held inside the map. Keys are read through a
 * native iterator into a List. Values, CopyTo and the nested enumerator all start from that key
 * list and then fetch each value through the indexer, so each value costs one more native lookup.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class StringSetMap : IDisposable, IDictionary<string, StringSet> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringSetMap(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringSetMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to native code. The handle is saved and swigCMemOwn is cleared, so the
  /// following Dispose only zeroes this wrapper and deletes nothing; the saved handle is then
  /// returned. A null map yields a zero handle, and a map that does not own its storage throws.
  /// </summary>
  internal static HandleRef swigRelease(StringSetMap obj) {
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

  ~StringSetMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_StringSetMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The getter returns a new StringSet built with ownership false on every call, so disposing it
  /// never deletes the set held in the map.
  /// </summary>
  public StringSet this[string key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Makes two native calls, ContainsKey and then the indexer. value is null when the key is
  /// missing.
  /// </summary>
  public bool TryGetValue(string key, out StringSet value) {
    if (this.ContainsKey(key)) {
      value = this[key];
      return true;
    }
    value = null;
    return false;
  }

  /// <summary>
  /// Asks the native map directly rather than comparing Count with zero.
  /// </summary>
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
  /// Walks one native iterator exactly Count times, collecting keys in iterator order, then
  /// destroys it. An empty map returns an empty list without creating an iterator. The result is a
  /// copy, so changing it does not touch the map.
  /// </summary>
  public ICollection<string> Keys {
    get {
      ICollection<string> keys = new List<string>();
      int count = this.Count;
      if (count > 0) {
        nint iter = this.create_iterator_begin();
        for (int i = 0; i < count; i++) {
          keys.Add(this.get_next_key(iter));
        }
        this.destroy_iterator(iter);
      }
      return keys;
    }
  }

  /// <summary>
  /// Built by enumerating this map, so the keys are read first and then each value is fetched by
  /// key.
  /// </summary>
  public ICollection<StringSet> Values {
    get {
      ICollection<StringSet> vals = new List<StringSet>();
      foreach (KeyValuePair<string, StringSet> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<string, StringSet> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Remove(item.Key) runs only when Contains(item) returns true, because &amp;&amp; stops early.
  /// </summary>
  public bool Remove(KeyValuePair<string, StringSet> item) {
    return Contains(item) && Remove(item.Key);
  }

  public bool Contains(KeyValuePair<string, StringSet> item) {
    if (this[item.Key] == item.Value) return true;
    else return false;
  }

  public void CopyTo(KeyValuePair<string, StringSet>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// All checks run before any write, so a bad argument leaves array untouched. Example: with 3
  /// entries and arrayIndex 2, array.Length must be at least 5; the pairs land at indices 2, 3 and
  /// 4 in key order.
  /// </summary>
  public void CopyTo(KeyValuePair<string, StringSet>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    IList<string> keyList = new List<string>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      string k = keyList[i];
      array.SetValue(new KeyValuePair<string, StringSet>(k, this[k]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<KeyValuePair<string, StringSet>> System.Collections.Generic.IEnumerable<KeyValuePair<string, StringSet>>.GetEnumerator() {
    return new StringSetMapEnumerator(this);
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new StringSetMapEnumerator(this);
  }
  
  public StringSetMapEnumerator GetEnumerator() {
    return new StringSetMapEnumerator(this);
  }
  
  /// <summary>
  /// Iterates over a key list copied at construction and fetches each value only when MoveNext
  /// reaches its key. Changes are detected only by comparing the map's Count with currentSize.
  /// </summary>
  public sealed class StringSetMapEnumerator : IEnumerator<KeyValuePair<string, StringSet>> {
    private StringSetMap collectionRef;
    private IList<string> keyCollection;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public StringSetMapEnumerator(StringSetMap collection) {
      collectionRef = collection;
      keyCollection = new List<string>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Valid only after a MoveNext that returned true. Before the first move, after Reset or
    /// Dispose, and after a failed move, one of these checks throws.
    /// </summary>
    public KeyValuePair<string, StringSet> Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<string, StringSet>)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances only while another key remains and Count still equals the size recorded at
    /// construction. Example: over 2 entries the calls return true, true, false. If an entry is
    /// added after the first call, the next call returns false and clears currentObject.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        string key = keyCollection[currentIndex];
        currentObject = new KeyValuePair<string, StringSet>(key, collectionRef[key]);
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    /// <summary>
    /// The rewind happens before the size check, so the enumerator is already reset when the
    /// exception is thrown.
    /// </summary>
    public void Reset() {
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

  public StringSetMap() : this(mte_csharpPINVOKE.new_std_StringSetMap__SWIG_0(), true) {
  }

  /// <summary>
  /// Makes a new owned native map copied from other. A native error raised during the copy is
  /// rethrown once construction finishes.
  /// </summary>
  public StringSetMap(StringSetMap other) : this(mte_csharpPINVOKE.new_std_StringSetMap__SWIG_1(StringSetMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_StringSetMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_StringSetMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_StringSetMap_Clear(swigCPtr);
  }

  private StringSet getitem(string key) {
    // Passing false marks the wrapper as non-owning, so its Dispose or finalizer leaves the map's
    // storage alone.
    StringSet ret = new StringSet(mte_csharpPINVOKE.std_StringSetMap_getitem(swigCPtr, key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, StringSet x) {
    // x is passed by handle; a null x becomes a zero handle through getCPtr.
    mte_csharpPINVOKE.std_StringSetMap_setitem(swigCPtr, key, StringSet.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = mte_csharpPINVOKE.std_StringSetMap_ContainsKey(swigCPtr, key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, StringSet value) {
    // A null value goes to the native side as a zero handle. Any native error is rethrown.
    mte_csharpPINVOKE.std_StringSetMap_Add(swigCPtr, key, StringSet.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = mte_csharpPINVOKE.std_StringSetMap_Remove(swigCPtr, key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private nint create_iterator_begin() {
    return mte_csharpPINVOKE.std_StringSetMap_create_iterator_begin(swigCPtr);
  }

  private string get_next_key(nint swigiterator) {
    return mte_csharpPINVOKE.std_StringSetMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(nint swigiterator) {
    mte_csharpPINVOKE.std_StringSetMap_destroy_iterator(swigCPtr, swigiterator);
  }

}
