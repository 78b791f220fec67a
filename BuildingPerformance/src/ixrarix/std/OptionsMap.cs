/*
 * Presents a native string-to-string map as an IDictionary<string, string>. Lookups, writes, adds
 * and removals each make one native call and then rethrow any exception the native side recorded.
 * Keys comes from walking a native iterator Count times. Values, CopyTo and the nested enumerator
 * all start from such a key snapshot and fetch each value again through the indexer. Handle
 * ownership and disposal match the optional wrappers.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class OptionsMap : IDisposable, IDictionary<string, string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal OptionsMap(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OptionsMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(OptionsMap obj) {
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

  ~OptionsMap() {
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
          mte_csharpPINVOKE.delete_std_OptionsMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string this[string key] {
    get {
      return getitem(key);
    }
    set {
      setitem(key, value);
    }
  }

  /// <summary>
  /// Costs two native calls, ContainsKey then the indexer. On a miss, value is set to null and
  /// false is returned.
  /// </summary>
  public bool TryGetValue(string key, out string value) {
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
      return (int)size();
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Count is read once, and the iterator is advanced exactly that many times before
  /// destroy_iterator gets it back. With 3 entries that is one create, three get_next_key calls and
  /// one destroy, while an empty map creates no iterator at all.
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
  /// Goes through OptionsMapEnumerator, so the key walk runs first and then each value costs its
  /// own lookup by key.
  /// </summary>
  public ICollection<string> Values {
    get {
      ICollection<string> vals = new List<string>();
      foreach (KeyValuePair<string, string> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<string, string> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes the key only if its value matches, since &amp;&amp; skips Remove when Contains is
  /// false.
  /// </summary>
  public bool Remove(KeyValuePair<string, string> item) {
    return Contains(item) && Remove(item.Key);
  }

  /// <summary>
  /// Uses string ==, which is an ordinal, case-sensitive compare. The value is read through the
  /// indexer, so an absent key behaves as getitem does.
  /// </summary>
  public bool Contains(KeyValuePair<string, string> item) {
    if (this[item.Key] == item.Value) return true;
    else return false;
  }

  public void CopyTo(KeyValuePair<string, string>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// All checks run before any write. For example, Count 2, arrayIndex 3 and Length 5 pass since 3
  /// + 2 is not above 5, and the pairs land in slots 3 and 4.
  /// </summary>
  public void CopyTo(KeyValuePair<string, string>[] array, int arrayIndex) {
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
      array.SetValue(new KeyValuePair<string, string>(k, this[k]), arrayIndex+i);
    }
  }

  System.Collections.Generic.IEnumerator<KeyValuePair<string,string>> System.Collections.Generic.IEnumerable<KeyValuePair<string,string>>.GetEnumerator() {
    return new OptionsMapEnumerator(this);
  }
  
  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new OptionsMapEnumerator(this);
  }
  
  /// <summary>
  /// Returning the concrete type lets foreach over an OptionsMap bind to it without going through
  /// the interface.
  /// </summary>
  public OptionsMapEnumerator GetEnumerator() {
    return new OptionsMapEnumerator(this);
  }
  
  /// <summary>
  /// Walks a key snapshot taken at construction and fetches each value as it moves. Only a change
  /// in Count stops it, so a change that keeps Count the same goes unnoticed.
  /// </summary>
  public sealed class OptionsMapEnumerator : IEnumerator<KeyValuePair<string,string>> {
    private OptionsMap collectionRef;
    private IList<string> keyCollection;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public OptionsMapEnumerator(OptionsMap collection) {
      collectionRef = collection;
      keyCollection = new List<string>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current  
    public KeyValuePair<string,string> Current {
      get {
        // Before the first MoveNext the index is -1. Once MoveNext has returned false, the index
        // stays at the last position and currentObject is null, so it is the third check that
        // throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<string,string>)currentObject;
      }
    }

    // IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // IEnumerator.MoveNext
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Needs another snapshot key and an unchanged Count. With 2 entries, the third call finds 2
      // < 2 false and returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        string key = keyCollection[currentIndex];
        currentObject = new KeyValuePair<string,string>(key, collectionRef[key]);
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    // IEnumerator.Reset
    public void Reset() {
      // Position is cleared before the Count check, so the enumerator is back at the start even
      // when Reset throws.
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

  public OptionsMap() : this(mte_csharpPINVOKE.new_std_OptionsMap__SWIG_0(), true) {
  }

  public OptionsMap(OptionsMap other) : this(mte_csharpPINVOKE.new_std_OptionsMap__SWIG_1(OptionsMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_OptionsMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_OptionsMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_OptionsMap_Clear(swigCPtr);
  }

  private string getitem(string key) {
    string ret = mte_csharpPINVOKE.std_OptionsMap_getitem(swigCPtr, key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(string key, string x) {
    mte_csharpPINVOKE.std_OptionsMap_setitem(swigCPtr, key, x);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(string key) {
    bool ret = mte_csharpPINVOKE.std_OptionsMap_ContainsKey(swigCPtr, key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(string key, string value) {
    mte_csharpPINVOKE.std_OptionsMap_Add(swigCPtr, key, value);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(string key) {
    bool ret = mte_csharpPINVOKE.std_OptionsMap_Remove(swigCPtr, key);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The raw iterator handle must go back to destroy_iterator on this same map, and Keys is its
  /// only caller.
  /// </summary>
  private nint create_iterator_begin() {
    return mte_csharpPINVOKE.std_OptionsMap_create_iterator_begin(swigCPtr);
  }

  private string get_next_key(nint swigiterator) {
    return mte_csharpPINVOKE.std_OptionsMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(nint swigiterator) {
    mte_csharpPINVOKE.std_OptionsMap_destroy_iterator(swigCPtr, swigiterator);
  }

}
