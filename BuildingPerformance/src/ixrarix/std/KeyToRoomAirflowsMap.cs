/*
 * Wraps a native map from Key to RoomAirflows behind the .NET IDictionary interface, and the
 * wrapper holds only a handle and an ownership flag. Lookups, inserts and removals are each passed
 * on as one native call, with keys sent as int. Calls that can fail check for a pending native
 * exception afterwards and rethrow it. Keys walks a native iterator from its start for Count
 * steps, and both Values and the nested enumerator build on that key list. Disposal frees the
 * native map only while this wrapper owns it, and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace ixrarix.std {

public class KeyToRoomAirflowsMap : IDisposable, IDictionary<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> {
  /// <summary>
  /// Handle to the native map; Dispose zeroes it, so a later disposal finds nothing to free.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native map on disposal; it is cleared before the delete
  /// call so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal KeyToRoomAirflowsMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(KeyToRoomAirflowsMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. It throws if this wrapper does not own the map; otherwise it
  /// clears the flag before Dispose, so the native map survives and its handle is returned. A null
  /// wrapper yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(KeyToRoomAirflowsMap obj) {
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
  /// Finalizer path for wrappers never disposed explicitly; Dispose(false) still frees an owned
  /// map.
  /// </summary>
  ~KeyToRoomAirflowsMap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes disposal between an explicit Dispose call and the finalizer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          mte_csharpPINVOKE.delete_std_KeyToRoomAirflowsMap(swigCPtr);
        }
        // The handle is zeroed even when the map was not owned, so this wrapper stops referring to
        // memory it never controlled.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ixrarix.mte.hvac.RoomAirflows this[ixrarix.mte.Key key] {
    set {
      setitem(key, value);
    } 
    get {
      return getitem(key);
    } 
  }

  /// <summary>
  /// Checks ContainsKey first, so a missing key returns false with a null value instead of reaching
  /// getitem and its pending-exception rethrow.
  /// </summary>
  public bool TryGetValue(ixrarix.mte.Key key, out ixrarix.mte.hvac.RoomAirflows value) {
    if (ContainsKey(key)) {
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
  /// Builds a new list on each call, so later changes to the map do not alter a collection already
  /// returned.
  /// </summary>
  public ICollection<ixrarix.mte.Key> Keys {
    get {
      ICollection<ixrarix.mte.Key> keys = new List<ixrarix.mte.Key>();
      int size = this.Count;
      // No iterator is created for an empty map, so destroy_iterator is needed only inside this
      // branch. The loop relies on Count: for Count 3 it calls get_next_key exactly three times.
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
  /// Goes through the nested enumerator, so values come out in the same order as Keys.
  /// </summary>
  public ICollection<ixrarix.mte.hvac.RoomAirflows> Values {
    get {
      ICollection<ixrarix.mte.hvac.RoomAirflows> vals = new List<ixrarix.mte.hvac.RoomAirflows>();
      foreach (KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> pair in this) {
        vals.Add(pair.Value);
      }
      return vals;
    }
  }

  public void Add(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> item) {
    Add(item.Key, item.Value);
  }

  /// <summary>
  /// Removes by key only when Contains reports a match for the pair; otherwise the map is left as
  /// it is and false is returned.
  /// </summary>
  public bool Remove(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> item) {
    if (Contains(item)) {
      return Remove(item.Key);
    } else {
      return false;
    }
  }

  public bool Contains(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> item) {
    if (this[item.Key] == item.Value) {
      return true;
    } else {
      return false;
    }
  }

  public void CopyTo(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>[] array) {
    CopyTo(array, 0);
  }

  /// <summary>
  /// All checks run before anything is copied, so a failing call leaves the array unchanged.
  /// </summary>
  public void CopyTo(KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>[] array, int arrayIndex) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // For Count 3 and arrayIndex 2, an array of length 4 fails because 2 + 3 = 5 exceeds 4, while
    // length 5 passes.
    if (arrayIndex+this.Count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");

    // Takes a snapshot of the keys first and then fetches each value by key; pairs land at
    // arrayIndex, arrayIndex + 1 and so on, in key order.
    IList<ixrarix.mte.Key> keyList = new List<ixrarix.mte.Key>(this.Keys);
    for (int i = 0; i < keyList.Count; i++) { 
      ixrarix.mte.Key currentKey = keyList[i];
      array.SetValue(new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>(currentKey, this[currentKey]), arrayIndex+i);
    }
  }

  IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>> IEnumerable<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>>.GetEnumerator() {
    return new KeyToRoomAirflowsMapEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new KeyToRoomAirflowsMapEnumerator(this);
  }

  public KeyToRoomAirflowsMapEnumerator GetEnumerator() {
    return new KeyToRoomAirflowsMapEnumerator(this);
  }

  /// <summary>
  /// Creates a new, empty native map that this wrapper owns.
  /// </summary>
  public KeyToRoomAirflowsMap() : this(mte_csharpPINVOKE.new_std_KeyToRoomAirflowsMap__SWIG_0(), true) {
  }

  /// <summary>
  /// The native side copies other's contents into a new map owned by this wrapper; any pending
  /// native exception is rethrown here.
  /// </summary>
  public KeyToRoomAirflowsMap(KeyToRoomAirflowsMap other) : this(mte_csharpPINVOKE.new_std_KeyToRoomAirflowsMap__SWIG_1(KeyToRoomAirflowsMap.getCPtr(other)), true) {
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    return mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_size(swigCPtr);
  }

  private bool empty() {
    return mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_empty(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_Clear(swigCPtr);
  }

  private ixrarix.mte.hvac.RoomAirflows getitem(ixrarix.mte.Key key) {
    // The returned wrapper is built with its ownership flag false.
    ixrarix.mte.hvac.RoomAirflows ret = new ixrarix.mte.hvac.RoomAirflows(mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_getitem(swigCPtr, (int)key), false);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(ixrarix.mte.Key key, ixrarix.mte.hvac.RoomAirflows x) {
    mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_setitem(swigCPtr, (int)key, ixrarix.mte.hvac.RoomAirflows.getCPtr(x));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ContainsKey(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_ContainsKey(swigCPtr, (int)key);
  }

  public void Add(ixrarix.mte.Key key, ixrarix.mte.hvac.RoomAirflows value) {
    mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_Add(swigCPtr, (int)key, ixrarix.mte.hvac.RoomAirflows.getCPtr(value));
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Remove(ixrarix.mte.Key key) {
    return mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_Remove(swigCPtr, (int)key);
  }

  private IntPtr create_iterator_begin() {
    return mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_create_iterator_begin(swigCPtr);
  }

  /// <summary>
  /// Returns the key at the iterator's current position; the cast back to Key mirrors the int cast
  /// used when keys are passed in.
  /// </summary>
  private ixrarix.mte.Key get_next_key(IntPtr swigiterator) {
    return (ixrarix.mte.Key)mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_get_next_key(swigCPtr, swigiterator);
  }

  private void destroy_iterator(IntPtr swigiterator) {
    mte_csharpPINVOKE.std_KeyToRoomAirflowsMap_destroy_iterator(swigCPtr, swigiterator);
  }

  /// <summary>
  /// Enumerates over a key snapshot taken at construction, and reads each value by key as it moves.
  /// </summary>
  public sealed class KeyToRoomAirflowsMapEnumerator : System.Collections.IEnumerator, IEnumerator<KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>>, IDisposable
  {
    private KeyToRoomAirflowsMap collectionRef;
    private IList<ixrarix.mte.Key> keyCollection;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count at construction; any later size change is treated as a modification.
    /// </summary>
    private int currentSize;

    public KeyToRoomAirflowsMapEnumerator(KeyToRoomAirflowsMap collection) 
    {
      collectionRef = collection;
      keyCollection = new List<ixrarix.mte.Key>(collection.Keys);
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;      
    }

    public KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows> Current
    {
      get
      {
        if ( currentIndex == -1 )
          throw new InvalidOperationException("Enumeration not started.");   
        if ( currentIndex > currentSize - 1 )
          throw new InvalidOperationException("Enumeration finished."); 
        // MoveNext sets currentObject to null whenever it returns false, so reading Current after
        // that throws.
        if ( currentObject == null )
          throw new InvalidOperationException("Collection modified.");
        return (KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get
      {
        return (object) this.Current;
      } 
    }

    public bool MoveNext() 
    { 
      int size = collectionRef.Count;
      // Moving on needs both a further index and an unchanged Count. With Count 3 and currentIndex
      // 2, 3 < 3 is false; a Count that changed from 3 to 4 also stops enumeration at once.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);   
      if ( moveOkay ) 
      { 
        currentIndex++;
        // The key comes from the snapshot, but the value is read from the live map at this moment.
        ixrarix.mte.Key key = keyCollection[currentIndex];
        currentObject = new KeyValuePair<ixrarix.mte.Key, ixrarix.mte.hvac.RoomAirflows>(key, collectionRef[key]);
      }   
      else 
      { 
        currentObject = null; 
      }   
      return moveOkay; 
    }

    public void Reset() 
    { 
      currentIndex = -1;   
      currentObject = null;   
      // The index is reset before the size check, so even when this throws the enumerator is back
      // at its start position.
      if (collectionRef.Count != currentSize) 
      { 
        throw new InvalidOperationException("Collection modified.");
      } 
    }

    /// <summary>
    /// Clears only the position state; the map itself is not touched or disposed.
    /// </summary>
    public void Dispose() 
    {
      currentIndex = -1; 
      currentObject = null;
    }
  }

}

}
