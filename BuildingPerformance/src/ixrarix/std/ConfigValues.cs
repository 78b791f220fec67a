/*
 * Exposes a native map from Config keys to strings through the IDictionary interface. Each read,
 * write, lookup and removal goes through mte_csharpPINVOKE, with keys cast to int at the boundary.
 * Enumeration first takes a snapshot of the keys with a native iterator, then reads each value by
 * key. swigCMemOwn decides whether Dispose or the finalizer deletes the native map, and
 * swigRelease hands that duty to another owner.
 */
namespace ixrarix.std {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ConfigValues : IDictionary<ixrarix.mte.spatial.proxies.Config, string>, IDisposable {
  /// <summary>
  /// Handle to the native map. HandleRef keeps this wrapper reachable for the length of each native
  /// call. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native map.
  /// </summary>
  protected bool swigCMemOwn;

  internal ConfigValues(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
  /// </summary>
  internal static HandleRef getCPtr(ConfigValues obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership transfer: the flag is cleared before Dispose, so Dispose only zeroes the handle and
  /// does not delete the map. The original handle is returned for the new owner. Throws if this
  /// wrapper never owned the map.
  /// </summary>
  internal static HandleRef swigRelease(ConfigValues obj) {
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

  /// <summary>
  /// Runs only if Dispose was not called, because Dispose suppresses finalization.
  /// </summary>
  ~ConfigValues() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises Dispose against the finalizer. The zero-handle check makes repeated calls
  /// no-ops. The flag is cleared before the delete, so the native map is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_ConfigValues(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string this[ixrarix.mte.spatial.proxies.Config key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Takes two native lookups, ContainsKey and then the indexer. A missing key yields null and
  /// false.
  /// </summary>
  public bool TryGetValue(ixrarix.mte.spatial.proxies.Config key, out string value) {
    if (ContainsKey(key)) {
      value = this[key];
      return true;
    }
    value = default(string);
    return false;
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

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Builds a snapshot list by stepping the native iterator exactly Count times and then destroying
  /// it. No iterator is created for an empty map. Later changes to the map do not affect the
  /// returned list.
  /// </summary>
  public ICollection<ixrarix.mte.spatial.proxies.Config> Keys {
    get {
      ICollection<ixrarix.mte.spatial.proxies.Config> keys = new List<ixrarix.mte.spatial.proxies.Config>();
      int size = Count;
      if (size > 0) {      
        IntPtr iter = create_iterator_begin();
        for (int i = 0; i < size; i++)
          keys.Add(get_next_key(iter));
        destroy_iterator(iter);
      }
      return keys;
    }
  }

  /// <summary>
  /// Goes through this class's enumerator, so each value is fetched by key after the key snapshot
  /// is taken.
  /// </summary>
  public ICollection<string> Values {
    get {
      ICollection<string> vals = new List<string>();
      foreach (KeyValuePair<ixrarix.mte.spatial.proxies.Config, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<ixrarix.mte.spatial.proxies.Config, string> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes the entry only when the stored value for item.Key equals item.Value.
  /// </summary>
  public bool Remove(KeyValuePair<ixrarix.mte.spatial.proxies.Config, string> item) {
    if (Contains(item))
      return Remove(item.Key);
    else
      return false;
  }

  public bool Contains(KeyValuePair<ixrarix.mte.spatial.proxies.Config, string> item) {
    // String == compares contents, not references.
    if (this[item.Key] == item.Value)
      return true;
    else
      return false;
  }

  public void CopyTo(KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>[] array) {
    CopyTo(array, 0);
  }

  public void CopyTo(KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // For example, with Count 3 and arrayIndex 2, the array needs a length of at least 5.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Pairs are written in key-snapshot order, and each value is read again through the indexer.
    IList<ixrarix.mte.spatial.proxies.Config> keyList = new List<ixrarix.mte.spatial.proxies.Config>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) {
      ixrarix.mte.spatial.proxies.Config k = keyList[i];
      array.SetValue(new KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>(k, this[k]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>> System.Collections.Generic.IEnumerable<KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>>.GetEnumerator() {
    return new ConfigValuesEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ConfigValuesEnumerator(this);
  }

  /// <summary>
  /// A foreach over a ConfigValues binds to this public method rather than to the explicit
  /// interface versions.
  /// </summary>
  public ConfigValuesEnumerator GetEnumerator() {
    return new ConfigValuesEnumerator(this);
  }

  /// <summary>
  /// Holds a key snapshot and the Count taken at creation. MoveNext reads each value by key and
  /// stops once Count no longer matches the snapshot.
  /// </summary>
  public sealed class ConfigValuesEnumerator : System.Collections.IEnumerator, 
    System.Collections.Generic.IEnumerator<KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>>
  {
    private ConfigValues collectionRef;
    private IList<ixrarix.mte.spatial.proxies.Config> keyCollection;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public ConfigValuesEnumerator(ConfigValues collection) {
      collectionRef = collection;
      keyCollection = new List<ixrarix.mte.spatial.proxies.Config>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public KeyValuePair<ixrarix.mte.spatial.proxies.Config, string> Current { 
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Example: with currentSize 2, after two moves currentIndex is 1. The next call tests 2 &lt;
    /// 2, clears currentObject and returns false. If an entry is added, size 3 ≠ 2 fails instead,
    /// and Current then throws "Collection modified."
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        ixrarix.mte.spatial.proxies.Config k = keyCollection[currentIndex];
        currentObject = new KeyValuePair<ixrarix.mte.spatial.proxies.Config, string>(k, collectionRef[k]);
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// The index is rewound before the size check, so it is rewound even when this throws.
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

  /// <summary>
  /// Creates a new native map that this wrapper owns.
  /// </summary>
  public ConfigValues() : this(mte_csharpPINVOKE.new_std_ConfigValues__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other on the native side. A null other is passed as a zero handle, and any exception
  /// left pending by the native call is rethrown.
  /// </summary>
  public ConfigValues(ConfigValues other) : this(mte_csharpPINVOKE.new_std_ConfigValues__SWIG_1(ConfigValues.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_ConfigValues_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_ConfigValues_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_ConfigValues_Clear(swigCPtr);
  }

  private string getitem(ixrarix.mte.spatial.proxies.Config key) {
    string ret = mte_csharpPINVOKE.std_ConfigValues_getitem(swigCPtr, (int)key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(ixrarix.mte.spatial.proxies.Config key, string x) {
    mte_csharpPINVOKE.std_ConfigValues_setitem(swigCPtr, (int)key, x);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(ixrarix.mte.spatial.proxies.Config key) {
    return mte_csharpPINVOKE.std_ConfigValues_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.spatial.proxies.Config key, string value) {
    mte_csharpPINVOKE.std_ConfigValues_Add(swigCPtr, (int)key, value);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(ixrarix.mte.spatial.proxies.Config key) {
    return mte_csharpPINVOKE.std_ConfigValues_Remove(swigCPtr, (int)key);
  }

  private IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_ConfigValues_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Reads a key from the native iterator and converts the returned int back to Config.
  /// </summary>
  private ixrarix.mte.spatial.proxies.Config get_next_key(IntPtr swigiterator) {
    return (ixrarix.mte.spatial.proxies.Config)mte_csharpPINVOKE.std_ConfigValues_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    mte_csharpPINVOKE.std_ConfigValues_destroy_iterator(swigCPtr, swigiterator);
  }

}

}
