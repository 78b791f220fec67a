/*
 * Wraps two native containers behind .NET collection interfaces: a map from GlazingAspect to
 * GlazingPercent, and a sequence of Vec3 points. Each wrapper holds a HandleRef to its native
 * object and a flag saying whether it must delete that object. Every operation passes the handle
 * to mte_csharpPINVOKE, and calls that can fail then check SWIGPendingException.Pending and
 * rethrow. Enumerators record Count when they are created and stop once the live count differs.
 * Element wrappers returned by the indexers do not own their native storage, so they rely on the
 * container staying alive.
 */
using System;

namespace ixrarix.std {

    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dictionary view over a native map: lookups, inserts and removals run in native code, while
    /// Keys, Values, CopyTo and enumeration build managed lists from it. Keys cross the boundary as
    /// int casts of GlazingAspect.
    /// </summary>
    public class PercentGlazingMap : IDisposable, IDictionary<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> {
        /// <summary>
        /// Handle to the native map; Dispose sets it to zero, and that zero check is what makes a
        /// second Dispose do nothing.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper is responsible for deleting the native map; Dispose and
        /// swigRelease clear it so the delete happens at most once.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing native pointer; cMemoryOwn decides whether disposal deletes it, and
        /// the public constructors always pass true.
        /// </summary>
        internal PercentGlazingMap(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
        /// this method throwing.
        /// </summary>
        internal static HandleRef getCPtr(PercentGlazingMap obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Hands ownership to the caller: the flag is cleared before Dispose, so Dispose only
        /// zeroes the handle without deleting, and the saved handle is returned. A wrapper that
        /// does not own its memory throws; null yields a zero handle.
        /// </summary>
        internal static HandleRef swigRelease(PercentGlazingMap obj) {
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
        /// Covers wrappers that were never disposed explicitly; Dispose(bool) does the same work
        /// for either argument.
        /// </summary>
        ~PercentGlazingMap() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock keeps an explicit Dispose and the finalizer from both deleting the map. The
        /// native delete runs only when owned, and the handle is zeroed so later calls skip
        /// everything.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    mte_csharpPINVOKE.delete_std_PercentGlazingMap(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// The getter returns a GlazingPercent built with ownership false, so it points into the
        /// map's storage and disposing it does not free that storage; the setter forwards to native
        /// setitem.
        /// </summary>
        public ixrarix.mte.geometry.GlazingPercent this[ixrarix.mte.geometry.GlazingAspect key] {
          get {
            return getitem(key);
          }
          set {
            setitem(key, value);
          }
        }

        /// <summary>
        /// Calls native ContainsKey first and then the indexer, so a hit costs two native lookups;
        /// a miss sets value to null and returns false without calling the indexer.
        /// </summary>
        public bool TryGetValue(ixrarix.mte.geometry.GlazingAspect key, out ixrarix.mte.geometry.GlazingPercent value) {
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

        /// <summary>
        /// Narrows the native unsigned size to int.
        /// </summary>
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
        /// Creates one native iterator, calls get_next_key exactly Count times on it, then destroys
        /// it. The result is a new List, so later changes to the map do not show in it. An empty
        /// map skips creating an iterator at all.
        /// </summary>
        public ICollection<ixrarix.mte.geometry.GlazingAspect> Keys {
          get {
            ICollection<ixrarix.mte.geometry.GlazingAspect> keys = new System.Collections.Generic.List<ixrarix.mte.geometry.GlazingAspect>();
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
        /// Goes through PercentGlazingMapEnumerator, so it first builds the Keys list and then
        /// makes one native lookup per key; each value is a non-owning wrapper as returned by the
        /// indexer.
        /// </summary>
        public ICollection<ixrarix.mte.geometry.GlazingPercent> Values {
          get {
            ICollection<ixrarix.mte.geometry.GlazingPercent> vals = new System.Collections.Generic.List<ixrarix.mte.geometry.GlazingPercent>();
            foreach (KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> pair in this) {
              vals.Add(pair.Value);
            }
            return vals;
          }
        }

        /// <summary>
        /// Forwards to Add(key, value), so the pair goes through the same native insert and
        /// pending-exception check.
        /// </summary>
        public void Add(KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> item) {
          Add(item.Key, item.Value);
        }

        /// <summary>
        /// Removes the key only when Contains(item) holds; otherwise it returns false without
        /// touching the map.
        /// </summary>
        public bool Remove(KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> item) {
          return Contains(item) ? Remove(item.Key) : false;
        }

        public bool Contains(KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> item) {
          if ((object)this[item.Key] == (object)item.Value) {
            return true;
          }
          return false;
        }

        public void CopyTo(KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>[] array) {
          CopyTo(array, 0);
        }

        /// <summary>
        /// Validates before copying anything. For example, with Count 3 and an array of length 5,
        /// arrayIndex 2 passes (2+3=5) and arrayIndex 3 throws. Pairs are written in the order the
        /// native iterator produced the keys.
        /// </summary>
        public void CopyTo(KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>[] array, int arrayIndex) {
          if (array == null)
            throw new ArgumentNullException("array");
          if (arrayIndex < 0)
            throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
          if (array.Rank > 1)
            throw new ArgumentException("Multi dimensional array.", "array");
          if (arrayIndex+this.Count > array.Length)
            throw new ArgumentException("Number of elements to copy is too large.");

          // Takes a snapshot of the keys first, so each slot's value lookup uses a fixed key
          // order.
          IList<ixrarix.mte.geometry.GlazingAspect> keyList = new System.Collections.Generic.List<ixrarix.mte.geometry.GlazingAspect>(this.Keys);
          for (int i = 0; i < keyList.Count; i++) {
            ixrarix.mte.geometry.GlazingAspect currentKey = keyList[i];
            array.SetValue(new KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>(currentKey, this[currentKey]), arrayIndex+i);
          }
        }

        /// <summary>
        /// Explicit interface forms return the same enumerator; foreach on a PercentGlazingMap
        /// variable binds to the public GetEnumerator below.
        /// </summary>
        System.Collections.Generic.IEnumerator<KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>> System.Collections.Generic.IEnumerable<KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>>.GetEnumerator() {
          return new PercentGlazingMapEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
          return new PercentGlazingMapEnumerator(this);
        }

        /// <summary>
        /// Returns the sealed enumerator type, which foreach uses directly when the static type is
        /// PercentGlazingMap.
        /// </summary>
        public PercentGlazingMapEnumerator GetEnumerator() {
          return new PercentGlazingMapEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class PercentGlazingMapEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>>, System.IDisposable {
          /// <summary>
          /// The map being enumerated; MoveNext reads Count and values from it live.
          /// </summary>
          private PercentGlazingMap collectionRef;
          /// <summary>
          /// Key snapshot taken at construction. MoveNext indexes it by position, so keys added
          /// later are not visited, while values are read again at each step.
          /// </summary>
          private System.Collections.Generic.IList<ixrarix.mte.geometry.GlazingAspect> keyCollection;
          /// <summary>
          /// Set to -1 before the first MoveNext; Current uses that value to report that
          /// enumeration has not started.
          /// </summary>
          private int currentIndex;
          /// <summary>
          /// Boxed KeyValuePair for the current position; it is null after a failed MoveNext or a
          /// Reset, and Current then throws.
          /// </summary>
          private object currentObject;
          /// <summary>
          /// Count recorded at construction; MoveNext ends enumeration as soon as the live Count
          /// differs from it.
          /// </summary>
          private int currentSize;

          // Caution: If one of the KeyValuePairs here is modified, it doesn't modify
          // the collection object, meaning the collection object could still be used
          // without raising the above InvalidOperationException.
          public PercentGlazingMapEnumerator(PercentGlazingMap collection) {
            collectionRef = collection;
            keyCollection = new System.Collections.Generic.List<ixrarix.mte.geometry.GlazingAspect>(collection.Keys);
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
          }

          // Type-safe iterator Current
          public KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent> Current {
            // The checks run in order: not started, past the end, then no current pair. For
            // example, with 2 entries, a third MoveNext returns false but leaves currentIndex at
            // 1, so Current fails on the null check with "Collection modified." rather than
            // "Enumeration finished."
            get {
              if (currentIndex == -1)
                throw new InvalidOperationException("Enumeration not started.");
              if (currentIndex > currentSize - 1)
                throw new InvalidOperationException("Enumeration finished.");
              if (currentObject == null)
                throw new InvalidOperationException("Collection modified.");
              return (KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>)currentObject;
            }
          }

          // Type-unsafe IEnumerator.Current
          object IEnumerator.Current {
            get {
              return Current;
            }
          }

          /// <summary>
          /// Advances only while the next index is below the live Count and that Count still equals
          /// the snapshot; each step does one native lookup to build the pair. With 3 entries and
          /// one removed during the loop, size 2 differs from 3 and the call returns false.
          /// </summary>
          public bool MoveNext() {
            int size = collectionRef.Count;
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
              currentIndex++;
              ixrarix.mte.geometry.GlazingAspect currentKey = keyCollection[currentIndex];
              currentObject = new KeyValuePair<ixrarix.mte.geometry.GlazingAspect, ixrarix.mte.geometry.GlazingPercent>(currentKey, collectionRef[currentKey]);
              return moveOkay;
            } else {
              currentObject = null;
              return moveOkay;
            }
          }

          /// <summary>
          /// Clears the position before the count check, so the enumerator is rewound even when
          /// this throws.
          /// </summary>
          public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
              throw new InvalidOperationException("Collection modified.");
            }
          }

          /// <summary>
          /// Only resets the position; it neither disposes the map nor releases any native
          /// resource.
          /// </summary>
          public void Dispose() {
              currentIndex = -1;
              currentObject = null;
          }
        }

        /// <summary>
        /// Creates an empty native map that this wrapper owns.
        /// </summary>
        public PercentGlazingMap() : this(mte_csharpPINVOKE.new_std_PercentGlazingMap__SWIG_0(), true) {
        }

        /// <summary>
        /// Builds an owned native copy of other; the copy starts independent of other's later
        /// changes only as far as the native copy constructor makes it so, and any native failure
        /// is rethrown here.
        /// </summary>
        public PercentGlazingMap(PercentGlazingMap other) : this(mte_csharpPINVOKE.new_std_PercentGlazingMap__SWIG_1(PercentGlazingMap.getCPtr(other)), true) {
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Native size is unsigned; Count narrows it to int.
        /// </summary>
        private uint size() {
          return mte_csharpPINVOKE.std_PercentGlazingMap_size(swigCPtr);
        }

        private bool empty() {
          return mte_csharpPINVOKE.std_PercentGlazingMap_empty(swigCPtr);
        }

        /// <summary>
        /// Clears the native map; unlike most calls here, it does not check for a pending
        /// exception.
        /// </summary>
        public void Clear() {
          mte_csharpPINVOKE.std_PercentGlazingMap_Clear(swigCPtr);
        }

        /// <summary>
        /// Wraps the native result with ownership false. The pending check runs after the wrapper
        /// is built, so a failed lookup throws and the wrapper is simply dropped.
        /// </summary>
        private ixrarix.mte.geometry.GlazingPercent getitem(ixrarix.mte.geometry.GlazingAspect key) {
          ixrarix.mte.geometry.GlazingPercent ret = new ixrarix.mte.geometry.GlazingPercent(mte_csharpPINVOKE.std_PercentGlazingMap_getitem(swigCPtr, (int)key), false);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Passes the value's handle to native code; a null value becomes a zero handle through
        /// getCPtr.
        /// </summary>
        private void setitem(ixrarix.mte.geometry.GlazingAspect key, ixrarix.mte.geometry.GlazingPercent x) {
          mte_csharpPINVOKE.std_PercentGlazingMap_setitem(swigCPtr, (int)key, ixrarix.mte.geometry.GlazingPercent.getCPtr(x));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Pure native lookup by the key's int value, with no pending-exception check.
        /// </summary>
        public bool ContainsKey(ixrarix.mte.geometry.GlazingAspect key) {
          return mte_csharpPINVOKE.std_PercentGlazingMap_ContainsKey(swigCPtr, (int)key);
        }

        /// <summary>
        /// Native insert by the key's int value; any native failure surfaces as the pending
        /// exception rethrown here.
        /// </summary>
        public void Add(ixrarix.mte.geometry.GlazingAspect key, ixrarix.mte.geometry.GlazingPercent value) {
          mte_csharpPINVOKE.std_PercentGlazingMap_Add(swigCPtr, (int)key, ixrarix.mte.geometry.GlazingPercent.getCPtr(value));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Returns the native result directly, with no pending-exception check.
        /// </summary>
        public bool Remove(ixrarix.mte.geometry.GlazingAspect key) {
          return mte_csharpPINVOKE.std_PercentGlazingMap_Remove(swigCPtr, (int)key);
        }

        /// <summary>
        /// Returns an opaque native iterator that must later be passed to destroy_iterator; Keys
        /// pairs the two calls.
        /// </summary>
        private IntPtr create_iterator_begin() {
          return mte_csharpPINVOKE.std_PercentGlazingMap_create_iterator_begin(swigCPtr);
        }

        /// <summary>
        /// Keys calls this Count times on one iterator to collect successive keys, casting each
        /// native int back to GlazingAspect.
        /// </summary>
        private ixrarix.mte.geometry.GlazingAspect get_next_key(IntPtr swigiterator) {
          return (ixrarix.mte.geometry.GlazingAspect)mte_csharpPINVOKE.std_PercentGlazingMap_get_next_key(swigCPtr, swigiterator);
        }

        /// <summary>
        /// Frees the iterator made by create_iterator_begin; using the pointer afterwards is not
        /// valid.
        /// </summary>
        private void destroy_iterator(IntPtr swigiterator) {
          mte_csharpPINVOKE.std_PercentGlazingMap_destroy_iterator(swigCPtr, swigiterator);
        }

    }

    /// <summary>
    /// List-like wrapper over a native Vec3 sequence. Indexing, ranges, capacity and reversal are
    /// done in native code, while CopyTo and ToArray copy elements out as owning Vec3 wrappers.
    /// </summary>
    public class Points : IDisposable, IEnumerable, IEnumerable<ixrarix.mte.math.Vec3> {
        /// <summary>
        /// Handle to the native sequence; it is zeroed by Dispose.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True while this wrapper must delete the native sequence.
        /// </summary>
        protected bool swigCMemOwn;

        /// <summary>
        /// Wraps an existing pointer; GetRange and Repeat use this with ownership true for the
        /// sequences they return.
        /// </summary>
        internal Points(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(Points obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Transfers ownership to the caller in the same way as PercentGlazingMap.swigRelease: the
        /// flag is cleared so Dispose does not delete, and the handle is returned.
        /// </summary>
        internal static HandleRef swigRelease(Points obj) {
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
        /// Finalizer path for wrappers that were never disposed.
        /// </summary>
        ~Points() {
            Dispose(false);
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Locked so that concurrent Dispose and finalization delete the native sequence at most
        /// once; afterwards the handle is zero.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                  if (swigCMemOwn) {
                    swigCMemOwn = false;
                    mte_csharpPINVOKE.delete_std_Points(swigCPtr);
                  }
                  swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// this() creates the empty native sequence first, so when c is null the throw leaves that
        /// sequence to the finalizer. The foreach casts each element to Vec3 and throws
        /// InvalidCastException on any other type.
        /// </summary>
        public Points(IEnumerable c) : this() {
          if (c == null)
            throw new ArgumentNullException("c");
          foreach (ixrarix.mte.math.Vec3 element in c) {
            this.Add(element);
          }
        }

        /// <summary>
        /// Same as the non-generic form, adding elements one native Add at a time in enumeration
        /// order.
        /// </summary>
        public Points(IEnumerable<ixrarix.mte.math.Vec3> c) : this() {
          if (c == null)
            throw new ArgumentNullException("c");
          foreach (ixrarix.mte.math.Vec3 element in c) {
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
        /// The getter returns a non-owning Vec3 into native storage; CopyTo uses getitemcopy
        /// instead so its results stay valid independently of the list.
        /// </summary>
        public ixrarix.mte.math.Vec3 this[int index]  {
          get {
            return getitem(index);
          }
          set {
            setitem(index, value);
          }
        }

        /// <summary>
        /// The negative check comes first, because casting -1 to uint would give a huge value. With
        /// size 5, setting 3 throws while 10 reserves room for 10.
        /// </summary>
        public int Capacity {
          get {
            return (int)capacity();
          }
          set {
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

        /// <summary>
        /// Narrows the native unsigned size to int.
        /// </summary>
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

        public void CopyTo(ixrarix.mte.math.Vec3[] array) {
          CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(ixrarix.mte.math.Vec3[] array, int arrayIndex) {
          CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All arguments are checked before any copy. For example, with Count 4, index 1 and count
        /// 3 pass (1+3=4) while count 4 throws. Each slot gets its own owning copy made by
        /// getitemcopy.
        /// </summary>
        public void CopyTo(int index, ixrarix.mte.math.Vec3[] array, int arrayIndex, int count) {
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
          for (int i=0; i<count; i++)
            array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }

        /// <summary>
        /// Allocates exactly Count slots and fills them with owning copies.
        /// </summary>
        public ixrarix.mte.math.Vec3[] ToArray() {
          ixrarix.mte.math.Vec3[] array = new ixrarix.mte.math.Vec3[this.Count];
          this.CopyTo(array);
          return array;
        }

        System.Collections.Generic.IEnumerator<ixrarix.mte.math.Vec3> System.Collections.Generic.IEnumerable<ixrarix.mte.math.Vec3>.GetEnumerator() {
          return new PointsEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
          return new PointsEnumerator(this);
        }

        /// <summary>
        /// foreach on a Points variable binds to this method and uses the sealed enumerator
        /// directly.
        /// </summary>
        public PointsEnumerator GetEnumerator() {
          return new PointsEnumerator(this);
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class PointsEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<ixrarix.mte.math.Vec3>, System.IDisposable {
          /// <summary>
          /// The sequence being enumerated; Count and elements are read from it live.
          /// </summary>
          private Points collectionRef;
          /// <summary>
          /// Set to -1 before the first MoveNext.
          /// </summary>
          private int currentIndex;
          /// <summary>
          /// Last element read; null after a failed MoveNext or a Reset.
          /// </summary>
          private object currentObject;
          /// <summary>
          /// Count recorded at construction, used to stop when the size changes.
          /// </summary>
          private int currentSize;

          public PointsEnumerator(Points collection) {
            collectionRef = collection;
            currentIndex = -1;
            currentObject = null;
            currentSize = collectionRef.Count;
          }

          // Type-safe iterator Current
          public ixrarix.mte.math.Vec3 Current {
            // Same checks in the same order as the map enumerator: not started, finished, then no
            // current element.
            get {
              if (currentIndex == -1)
                throw new InvalidOperationException("Enumeration not started.");
              if (currentIndex > currentSize - 1)
                throw new InvalidOperationException("Enumeration finished.");
              if (currentObject == null)
                throw new InvalidOperationException("Collection modified.");
              return (ixrarix.mte.math.Vec3)currentObject;
            }
          }

          // Type-unsafe IEnumerator.Current
          object IEnumerator.Current {
            get {
              return Current;
            }
          }

          /// <summary>
          /// Continues only while the next index is within the live Count and that Count matches
          /// the snapshot. Each element comes from the indexer, so it is a non-owning wrapper that
          /// depends on the list staying alive.
          /// </summary>
          public bool MoveNext() {
            int size = collectionRef.Count;
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
            if (moveOkay) {
              currentIndex++;
              currentObject = collectionRef[currentIndex];
              return moveOkay;
            } else {
              currentObject = null;
              return moveOkay;
            }
          }

          /// <summary>
          /// Rewinds first and only then throws if the count changed.
          /// </summary>
          public void Reset() {
            currentIndex = -1;
            currentObject = null;
            if (collectionRef.Count != currentSize) {
              throw new InvalidOperationException("Collection modified.");
            }
          }

          /// <summary>
          /// Only resets the position; the list is untouched.
          /// </summary>
          public void Dispose() {
              currentIndex = -1;
              currentObject = null;
          }
        }

        /// <summary>
        /// Creates an empty native sequence owned by this wrapper.
        /// </summary>
        public Points() : this(mte_csharpPINVOKE.new_std_Points__SWIG_0(), true) {
        }

        /// <summary>
        /// Owned native copy of other; native errors are rethrown here.
        /// </summary>
        public Points(Points other) : this(mte_csharpPINVOKE.new_std_Points__SWIG_1(Points.getCPtr(other)), true) {
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// No pending-exception check follows this native call.
        /// </summary>
        public void Clear() {
          mte_csharpPINVOKE.std_Points_Clear(swigCPtr);
        }

        /// <summary>
        /// Appends the element's native value through its handle; a null Vec3 becomes a zero
        /// handle.
        /// </summary>
        public void Add(ixrarix.mte.math.Vec3 x) {
          mte_csharpPINVOKE.std_Points_Add(swigCPtr, ixrarix.mte.math.Vec3.getCPtr(x));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        private uint size() {
          return mte_csharpPINVOKE.std_Points_size(swigCPtr);
        }

        private bool empty() {
          return mte_csharpPINVOKE.std_Points_empty(swigCPtr);
        }

        private uint capacity() {
          return mte_csharpPINVOKE.std_Points_capacity(swigCPtr);
        }

        private void reserve(uint n) {
          mte_csharpPINVOKE.std_Points_reserve(swigCPtr, n);
        }

        /// <summary>
        /// Native constructor taking the capacity argument; any native rejection is rethrown as the
        /// pending exception.
        /// </summary>
        public Points(int capacity) : this(mte_csharpPINVOKE.new_std_Points__SWIG_2(capacity), true) {
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Built with ownership true, so the returned Vec3 is a separate copy that the caller's
        /// wrapper frees.
        /// </summary>
        private ixrarix.mte.math.Vec3 getitemcopy(int index) {
          ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.std_Points_getitemcopy(swigCPtr, index), true);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Built with ownership false: the wrapper points at the element inside the native
        /// sequence.
        /// </summary>
        private ixrarix.mte.math.Vec3 getitem(int index) {
          ixrarix.mte.math.Vec3 ret = new ixrarix.mte.math.Vec3(mte_csharpPINVOKE.std_Points_getitem(swigCPtr, index), false);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        private void setitem(int index, ixrarix.mte.math.Vec3 val) {
          mte_csharpPINVOKE.std_Points_setitem(swigCPtr, index, ixrarix.mte.math.Vec3.getCPtr(val));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Appends the other sequence's elements in native code, passing a zero handle when values
        /// is null.
        /// </summary>
        public void AddRange(Points values) {
          mte_csharpPINVOKE.std_Points_AddRange(swigCPtr, Points.getCPtr(values));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A zero native pointer yields null; otherwise the new sequence is wrapped as owned, and
        /// the pending check still runs afterwards.
        /// </summary>
        public Points GetRange(int index, int count) {
          IntPtr cPtr = mte_csharpPINVOKE.std_Points_GetRange(swigCPtr, index, count);
          Points ret = (cPtr == IntPtr.Zero) ? null : new Points(cPtr, true);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Native insert at index; index errors come back as the pending exception.
        /// </summary>
        public void Insert(int index, ixrarix.mte.math.Vec3 x) {
          mte_csharpPINVOKE.std_Points_Insert(swigCPtr, index, ixrarix.mte.math.Vec3.getCPtr(x));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Inserts all of values at index in native code.
        /// </summary>
        public void InsertRange(int index, Points values) {
          mte_csharpPINVOKE.std_Points_InsertRange(swigCPtr, index, Points.getCPtr(values));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Native removal at index with the usual pending-exception check.
        /// </summary>
        public void RemoveAt(int index) {
          mte_csharpPINVOKE.std_Points_RemoveAt(swigCPtr, index);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Removes count elements starting at index in native code.
        /// </summary>
        public void RemoveRange(int index, int count) {
          mte_csharpPINVOKE.std_Points_RemoveRange(swigCPtr, index, count);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds a new owned sequence of count copies of value; a zero pointer yields null.
        /// </summary>
        public static Points Repeat(ixrarix.mte.math.Vec3 value, int count) {
          IntPtr cPtr = mte_csharpPINVOKE.std_Points_Repeat(ixrarix.mte.math.Vec3.getCPtr(value), count);
          Points ret = (cPtr == IntPtr.Zero) ? null : new Points(cPtr, true);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        }

        /// <summary>
        /// Reverses the whole sequence in place, with no pending-exception check.
        /// </summary>
        public void Reverse() {
          mte_csharpPINVOKE.std_Points_Reverse__SWIG_0(swigCPtr);
        }

        /// <summary>
        /// Reverses count elements starting at index; bad bounds surface as the pending exception.
        /// </summary>
        public void Reverse(int index, int count) {
          mte_csharpPINVOKE.std_Points_Reverse__SWIG_1(swigCPtr, index, count);
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Overwrites elements starting at index with those of values, in native code.
        /// </summary>
        public void SetRange(int index, Points values) {
          mte_csharpPINVOKE.std_Points_SetRange(swigCPtr, index, Points.getCPtr(values));
          if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        }

    }
}
