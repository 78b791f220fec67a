/*
 * Exposes a native string set as a managed IEnumerable<string>. Add, Contains, Remove and Clear
 * are forwarded to mte_csharpPINVOKE on the held handle. Enumeration first copies every element
 * into a List through a native iterator, so a foreach walks a snapshot and is unaffected by later
 * changes to the set. A set made with the public constructor owns its native storage and deletes
 * it on Dispose.
 */
namespace ixrarix.std;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class StringSet : IDisposable, IEnumerable<string> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringSet(nint cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringSet() {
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
          mte_csharpPINVOKE.delete_std_StringSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is narrowed to int here.
      return (int)size();
    }
  }

  /// <summary>
  /// Reads exactly Count elements through one native iterator and destroys the iterator before
  /// returning. For an empty set no iterator is created. The loop bound is the Count taken before
  /// the iterator starts.
  /// </summary>
  public IEnumerator<string> GetEnumerator() {
    List<string> items = new List<string>();
    int count = this.Count;
    if (count > 0) {
      nint iter = this.create_iterator_begin();
      for (int i = 0; i < count; i++) {
        items.Add(this.get_next(iter));
      }
      this.destroy_iterator(iter);
    }
    return items.GetEnumerator();
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  /// <summary>
  /// Creates an empty native set that this wrapper owns.
  /// </summary>
  public StringSet() : this(mte_csharpPINVOKE.new_std_StringSet(), true) {
  }

  private uint size() {
    return mte_csharpPINVOKE.std_StringSet_size(swigCPtr);
  }

  public void Clear() {
    mte_csharpPINVOKE.std_StringSet_Clear(swigCPtr);
  }

  public bool Add(string item) {
    bool ret = mte_csharpPINVOKE.std_StringSet_Add(swigCPtr, item);
    // A native error raised during the call is rethrown here as a managed exception before the
    // result is returned. Contains and Remove follow the same pattern.
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(string item) {
    bool ret = mte_csharpPINVOKE.std_StringSet_Contains(swigCPtr, item);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(string item) {
    bool ret = mte_csharpPINVOKE.std_StringSet_Remove(swigCPtr, item);
    if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private nint create_iterator_begin() {
    return mte_csharpPINVOKE.std_StringSet_create_iterator_begin(swigCPtr);
  }

  private string get_next(nint swigiterator) {
    return mte_csharpPINVOKE.std_StringSet_get_next(swigCPtr, swigiterator);
  }

  private void destroy_iterator(nint swigiterator) {
    mte_csharpPINVOKE.std_StringSet_destroy_iterator(swigCPtr, swigiterator);
  }

}
