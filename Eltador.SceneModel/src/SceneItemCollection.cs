using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Threading;
using System.Linq;
using GlmSharp;

namespace Eltador.SceneModel
{
    /// <summary>
    /// Provides the ability to manage a collection of <see cref="SceneItem"/>s for direct immediate changes to an item's collection members.
    /// </summary>
    [DebuggerDisplay("Count = { Count }")]
    public class SceneItemCollection : IList<SceneItem>, IList, IReadOnlySceneItemCollection, IReadOnlyList<SceneItem>, INotifyCollectionChanged
    {
        /// <summary>
        /// Thrown by every entry point that would mix items of two scenes; collections only ever
        /// hold items whose Scene is this collection's Scene.
        /// </summary>
        private const string ItemFromDifferentSceneExceptionMessage = "Cannot add an item from a different scene.";

        /// <summary>
        /// Null for the scene's top-level collection; otherwise the item whose children this
        /// collection holds, and the parent attached to every added item.
        /// </summary>
        public SceneItem? Owner { get; }
        public Scene Scene { get; }

        /// <summary>
        /// The list keeps order and indexes, the set gives constant-time membership and rejects
        /// duplicates; every mutation updates both under the write lock so they hold the same
        /// items.
        /// </summary>
        private readonly List<SceneItem> _internal = new ();
        private readonly HashSet<SceneItem> _set = new ();
        private readonly ReaderWriterLockSlim _rwLock = new ();

        /// <summary>
        /// Creates a SceneItemCollection without an owner, belonging to the specified <see cref="Scene"/>.
        /// </summary>
        internal SceneItemCollection(Scene scene)
        {
            Owner = null;
            Scene = scene;
        }

        /// <summary>
        /// Private constructor for a SceneItemCollection, with a specified <see cref="SceneItem"/> as the owner of the collection.
        /// </summary>
        /// <param name="owner"></param>
        internal SceneItemCollection(SceneItem owner)
            : this(owner.Scene)
        {
            Owner = owner;
        }

        public SceneItem this[int index]
        {
            get 
            { 
                // The read lock keeps a concurrent writer from changing the list while the index
                // is read; an index out of range still throws from List.
                return WithReadLock(() => _internal[index]); // Returns the item at the specified index in the internal item collection.
            }

            set
            {
                // Replaces rather than inserts, so an index equal to Count throws instead of
                // appending.
                InsertInternal(index, value, overwrite: true); // Sets the item at the indicated index as the passed item value.
            }
        }

        object? IList.this[int index]
        {
            get => this[index]; // Returns the item at the indicated index in the collection.
            set => this[index] = (SceneItem)(value ?? throw new ArgumentNullException(nameof(value))); // Set the item value at the provided index to the object cast to a SceneItem, or throws an exception if value is null.
        }

        /// <summary>
        /// Read without the lock, so the value may be stale by the time the caller uses it.
        /// </summary>
        public int Count => _internal.Count; // Returns the number of items in the internal collection at the current point in time.

        /// <summary>
        /// The lock is only disposed by the finalizer, since the collection does not implement
        /// IDisposable.
        /// </summary>
        ~SceneItemCollection()
        {
            _rwLock.Dispose();
        }

        protected void WithReadLock(Action action)
        {
            _rwLock.EnterReadLock(); // Enters the read lock.
            try 
            {
                action(); // Invokes the passed delegate/action.
            }

            finally
            {
                _rwLock.ExitReadLock(); // Exits the read lock.
            }
        }

        protected T WithReadLock<T>(Func<T> method)
        {
            _rwLock.EnterReadLock(); // Enters the read lock.
            try 
            {
                return method(); // Invokes the passed delegate/method.
            }

            finally 
            {
                _rwLock.ExitReadLock(); // Exits the read lock.
            }
        }

        /// <summary>
        /// Event that triggers when the collection is changed.
        /// </summary>
        public event NotifyCollectionChangedEventHandler? CollectionChanged;

        protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // The scene is invalidated before handlers run, so a handler that redraws already sees
            // the scene marked dirty.
            if (ShouldInvalidateScene(e))
            {
                Scene.OnSceneInvalidated(); // The encapsulating scene is invalidated.
            }
            
            CollectionChanged?.Invoke(this, e); // Invokes the collection changed event.
        }

        private bool ShouldInvalidateScene(NotifyCollectionChangedEventArgs e) // Determines whether the encapsulating scene should be invalidated.
        {
            if (e.Action == NotifyCollectionChangedAction.Reset) // If the pending event is a collection reset, we need to invalidate the scene, since we don't have any information about which items were changed.
            {
                return true;
            }

            // Sound items and light providers always invalidate the scene.
            // Visual items invalidate it when visible, or when added with a model that has not been uploaded to the renderer yet.
            var itemsToCheck = e.NewItems ?? e.OldItems;
            
            // For Replace both NewItems and OldItems are set, but only the new item is checked
            // here. A null item list yields false.
            return (itemsToCheck?.Cast<object>().Any(item =>
                    item is SoundSceneItem || item is ILightsProvider ||
                    (item is VisualSceneItem visualItem &&
                        (visualItem.IsVisible ||
                         e.Action == NotifyCollectionChangedAction.Add &&
                         !Scene.IsModelUploadedToRenderer(visualItem.ModelKey)))))
                .GetValueOrDefault(false);
        }

        /// <summary>
        /// Adds an item to the internal collection, and returns an (int?) with the index at which the item was added (nullable).
        /// </summary>
        protected int? AddInternal(SceneItem item)
        {
            // Checked before any lock is taken, so a foreign item throws without side effects.
            if (!ReferenceEquals(item.Scene, Scene)) // If the item's scene is not the same as that of the encapsulating scene.
            {
                throw new ArgumentException(ItemFromDifferentSceneExceptionMessage, nameof(item));
            }

            int? index; // NOTE - This is an int? To deal with the edge case of adding an Item twice to a collection, since adding a second time will not insert to the underlying list. 
        
            // The batch scope is opened before the locks and closed after the notifications, so
            // scene updates from the change event are grouped with the add.
            using (Scene.BeginBatchUpdate()) // Begins a batch update on the scene.
            {
                // Acquire locks in order to guarantee consistency between scene and sub-collections.
                Scene.EnterChangeLock();
                // Lock order is always the scene change lock first, then the collection write
                // lock; taking them in the other order elsewhere could deadlock.
                try
                {
                    // Get a lock on the scene item reader-writer lock and add the item.
                    _rwLock.EnterWriteLock();
                    try
                    {
                        index = AddCore(item); // Adds the item to the configured scene item collection.
                        if (!index.HasValue) // If the item was already present in the collection, nothing was added.
                        {
                            // Returning inside the batch scope still disposes it; no parent or
                            // collection notification is raised for a duplicate add.
                            return index;
                        }
                    }
                    finally
                    {
                        _rwLock.ExitWriteLock(); // Exit the write lock after adding the scene item to the scene item collection.
                    }
                }
                finally
                {
                    Scene.ExitChangeLock(); // Exit the change lock after adding the scene item to the scene item collection.
                }

                // Notifications are raised only after both locks are released, so handlers may
                // read or change collections without blocking on this thread's own write lock.
                item.RaiseParentPropertyChanged();

                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index.Value)); // Invokes the collection changed event handler for the added item.

                return index; // Returns the index of the inserted item.
            }
        }

        private int? AddCore(SceneItem item) // Adds the passed scene item to the encapsulating scene item collection.
        {
            // A duplicate add is a no-op returning null rather than an error; AddToSet below would
            // throw for the same case.
            if (_set.Contains(item)) // If the item is already contained in the scene item collection, then return.
            {
                return null;
            }

            // Validation runs before any state changes, so a rejected item leaves the set and list
            // untouched.
            ValidateItem(item); // Checks that the passed item may be added to this collection.
        
            AddToSet(item); // Adds the item to the hash set.

            _internal.Add(item); // Adds the item to the internal item collection.

            item.AttachParent(Owner); // Attach the passed scene item to the collection's owner.
            // Example: adding to a collection of 3 items places the new item at index 3, which is
            // Count - 1 after the add.
            return _internal.Count - 1; // _internal.Count - 1 is the index at which the item was inserted (i.e, at the end).
        }

        /// <summary>
        /// Inserts a scene item into the scene item collection at an indicated index.
        /// </summary>
        protected void InsertInternal(int index, SceneItem item, bool overwrite)
        {
            // Unlike AddInternal, this takes the change lock before opening the batch scope.
            if (!ReferenceEquals(item.Scene, Scene)) // If the scene item to be inserted is not an item in the scene for this collection, throw an error. 
            {
                throw new ArgumentException(ItemFromDifferentSceneExceptionMessage, nameof(item));
            }

            SceneItem? oldItem = null; // SceneItem that is null by default.

            Scene.EnterChangeLock(); // Enters the scene change lock explicitly to insert the item into the scene item collection. 
            try
            {
                using (Scene.BeginBatchUpdate()) // Begins a batch update on the scene.
                {
                    _rwLock.EnterWriteLock(); // Enters the write lock to begin the insertion process.
                    try
                    {
                        ValidateItem(item); // Validate the item that we are attempting to insert.
                        if (overwrite) // If we are overwriting a scene item in the collection.
                        { 
                            // Throws for an index outside 0..Count-1 before the set is touched.
                            oldItem = _internal[index]; // The scene item that will be overwritten.
                            // Writing the same item back to its own index skips the set update,
                            // which would otherwise throw as a duplicate.
                            if (!ReferenceEquals(oldItem, item))
                            {
                                // Added before the old item is removed, so a new item already
                                // present elsewhere in this collection throws and leaves the
                                // collection unchanged.
                                AddToSet(item);
                                _set.Remove(oldItem);
                            }
                            _internal[index] = item; // Overwrite the old item at the indicated index with the new scene item.
                        }
                        else
                        {
                            AddToSet(item); // Add the item to the hash set for the collection.
                            _internal.Insert(index, item); // Otherwise, insert the scene item at the given index.
                        }

                        oldItem?.DetachParent(); // If we selected an item to overwrite, disconnect it from its parent.
                        item.AttachParent(Owner); // Attach the new scene item to the collection's owner.
                    }
                    finally
                    {
                        _rwLock.ExitWriteLock(); // Exit the scene item collection write lock after inserting the new scene item.
                    }
                }
            }
            finally
            {
                Scene.ExitChangeLock(); // Exit the explicitly entered manual scene change lock.
            }

            // The replaced item is notified first, then the new one, both outside the locks.
            oldItem?.RaiseParentPropertyChanged();
            item.RaiseParentPropertyChanged();
            
            // For an overwrite the event carries both the new and the old item at the same index.
            OnCollectionChanged(overwrite
                ? new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, oldItem, index)
                : new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index)); // Invokes the added or replaced event for the collection.
        }

        private void ValidateItem(SceneItem item) // Validates an item and ensures that it is compliant with the conditions for entering this collection.
        {
            // 1. The item has a parent item different from the collection's owner.
            // 2. The item is in the scene's children collection, and this collection is not the scene's children collection.
            if ((item.Parent is not null && !ReferenceEquals(item.Parent, Owner)) || (item.Scene.Children._set.Contains(item) && !ReferenceEquals(this, item.Scene.Children))) 
            {
                throw new ArgumentException("Item already has a parent.", nameof(item));
            }

            // The item can refuse the owner as its parent, for example by type, by throwing here.
            item.ValidateParent(Owner); // Lets the item validate the collection's owner as its parent.
        }

        private void AddToSet(SceneItem item)
        {
            // HashSet.Add returns false for an item already present, which is turned into an error
            // here.
            if (!_set.Add(item)) // If the item is already present in the collection, throw an ArgumentException.
            {
                throw new ArgumentException("Item already present in this collection.", nameof(item));
            }
        }

        /// <summary>
        /// Adds a <see cref="SceneItem"/> to the end of the collection and returns a boolean value indicating if the add succeeded, e.g. if the item was not yet present in the collection.
        /// </summary>
        public bool Add(SceneItem item)
        {
            // False means the item was already in this collection; other rejections throw.
            return AddInternal(item) is not null;
        }

        void ICollection<SceneItem>.Add(SceneItem item)
        {
            AddInternal(item);
        }

        int IList.Add(object? value)
        {
            // If we do not receive/have a proper SceneItem, then return -1 for not found.
            if (value is not SceneItem item) 
            {
                return -1;
            }

            // Returns -1 both for a value that is not a SceneItem and for an item already present.
            return AddInternal(item) ?? -1;
        }

        /// <summary>
        /// Provides the ability to add multiple items to our collection.
        /// </summary>
        public void AddRange(IEnumerable<SceneItem> items)
        {
            // Enumeration of items once.
            var itemList = items as ICollection<SceneItem> ?? items.ToArray();
            // ICollection input is used as is; any other sequence is copied once so it is not
            // enumerated more than once.
            int count = itemList.Count;
            if (count == 0) // If we do not have any items in the collection, return.
            {
                return;
            }
            else if (count == 1) // If we only have one item to add, add it with the Add method.
            {
                // A single item goes through Add so it raises a precise Add event instead of a
                // Reset.
                Add(itemList.First());
                return;
            }

            // Check item scene consistency for multiple items.
            foreach (var newItem in itemList)
            {
                // All items are checked before any lock or change, so one foreign item rejects the
                // whole range.
                if (!ReferenceEquals(newItem.Scene, Scene))
                {
                    throw new ArgumentException(ItemFromDifferentSceneExceptionMessage, nameof(items));
                }
            }

            // Using a batch update while processing multiple items.
            using IDisposable _ = Scene.BeginBatchUpdate();

            // Collects the parent change notifications of the added items.
            Action? raiseParentPropertyChangedAll = null;

            Scene.EnterChangeLock(); // Enter the change lock.
            try
            {
                _rwLock.EnterWriteLock(); // Enter the write lock.
                try
                {
                    // Verify each item for parent.
                    foreach (var newItem in itemList)
                    {
                        // Every item is validated before any is added, so a parent conflict leaves
                        // the collection unchanged.
                        ValidateItem(newItem);
                    }

                    // Add the items to the collection (core).
                    foreach (var newItem in itemList)
                    {
                        // Duplicates within the range or already present are skipped silently.
                        if (AddCore(newItem) != null)
                        {
                            raiseParentPropertyChangedAll += newItem.RaiseParentPropertyChanged;
                        }
                    }
                }
                finally
                {
                    _rwLock.ExitWriteLock(); // Exit the lock.
                }
            }
            finally
            {
                Scene.ExitChangeLock(); // Exit the change lock.
            }

            // Triggers parent property changed event for all items.
            if (raiseParentPropertyChangedAll != null)
            {
                raiseParentPropertyChangedAll();

                // A Reset is raised instead of per-item Add events; ShouldInvalidateScene treats
                // any Reset as invalidating.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        /// <summary>
        /// Transfers any <see cref="SceneItem"/> to this collection, optinally preserving the item's world space transformation.
        /// </summary>
        /// <param name="item">The item to transfer from its current parent to this collection.</param>
        /// <param name="preserveTransforms">Indicate whether local space transformations should be recomputed so that world space transformations are preserved.</param>
        /// <exception cref="ArgumentException"></exception>
        public void Transfer(SceneItem item, bool preserveTransforms)
        {
            if (!ReferenceEquals(item.Scene, Scene)) // If the scene that contains the scene item does not match the collection's scene, throw an exception.
            {
                throw new ArgumentException(ItemFromDifferentSceneExceptionMessage, nameof(item));
            }

            // Contains takes the read lock, so this check happens before the write locks below.
            if (Contains(item)) // The scene item is already in the collection, throw an exception.
            {
                throw new ArgumentException("Item is already in this collection.", nameof(item));
            }

            item.ValidateParent(Owner); // Lets the item validate the collection's owner as its parent. 

            using var _ = Scene.BeginBatchUpdate(); // Entering a batch update scope.

            // Pre-parent transforms.
            // Before moving the node, we need to calculate its new transforms after reparenting has been complete.
            // Do this if any mismatch in parent and no-identity-transform.
            mat4? transformationRelative = null;
            if (preserveTransforms)
            {
                // Local transform that keeps the world transform under the new parent: inverse of
                // the owner's world transform times the item's world transform, or the world
                // transform itself at the top level.
                transformationRelative = Owner is not null ? Owner.WorldTransform.Inverse * item.WorldTransform : item.WorldTransform;
                bool okay = true;
                for (int i = 0; i < 16; i++)
                {
                    // Any nonzero difference from the current local transform counts as a
                    // change; no tolerance is used.
                    if (Math.Abs(transformationRelative.Value[i] - item.LocalTransform[i]) > 0)
                    {
                        okay = false;
                        break;
                    }
                }

                if (okay)
                {
                    // A result equal to the current local transform needs no change, so
                    // LocalTransform is left untouched.
                    transformationRelative = null;
                }
            }

            if (item.Parent is null && !Scene.Children.Contains(item))
            {
                // Top-level items outside the scene's children collection go through the normal
                // add path.
                AddInternal(item);
            }
            else 
            { 
                // Lock the source, target and change action on scene.
                SceneItemCollection source = item.Parent is null ? Scene.Children : item.Parent.GetOrCreateChildCollection();

                Scene.EnterChangeLock();

                int sourceIndex;
                int targetIndex;

                try
                {
                    // The source lock is taken before the target lock; two transfers in opposite
                    // directions at the same time take them in opposite orders.
                    source._rwLock.EnterWriteLock();
                    try
                    {
                        _rwLock.EnterWriteLock();
                        try
                        {
                            // Get source index and remove from source.
                            sourceIndex = source.RemoveCore(item)!.Value;

                            // Move to target.
                            targetIndex = AddCore(item)!.Value;
                        }
                        finally
                        {
                            _rwLock.ExitWriteLock();
                        }
                    }
                    finally
                    {
                        source._rwLock.ExitWriteLock();
                    }
                }
                finally
                {
                    Scene.ExitChangeLock();
                }

                // Source removed first, so it gets always notified first.
                source.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, sourceIndex));
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, targetIndex));

                item.RaiseParentPropertyChanged();
            }

            if (transformationRelative is not null)
            {
                // Applied last, after the item is under its new parent, so the local value is
                // interpreted relative to the new owner.
                item.LocalTransform = transformationRelative.Value;
            }
        }

        public void Clear()
        {
            // An empty collection returns early and raises no Reset, so the scene is not
            // invalidated.
            if (Count == 0)
            {
                return;
            }

            using var _ = Scene.BeginBatchUpdate();

            SceneItem[] oldItems;

            Scene.EnterChangeLock();
            try
            {
                _rwLock.EnterWriteLock();
                try
                {
                    // The items are copied first so they can be detached and notified after the
                    // list is cleared.
                    oldItems = _internal.ToArray();
                    _set.Clear();
                    _internal.Clear();

                    foreach (var oldItem in oldItems)
                    {
                        // Detached while the locks are still held, so no reader sees an item
                        // outside the collection that still points to the owner.
                        oldItem.DetachParent();
                    }
                }
                finally
                {
                    _rwLock.ExitWriteLock();
                }
            }
            finally
            {
                Scene.ExitChangeLock();
            }

            foreach (var oldItem in oldItems)
            {
                oldItem.RaiseParentPropertyChanged();
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public bool Contains(SceneItem item)
        {
            return WithReadLock(() => _set.Contains(item));
        }

        bool IList.Contains(object? value)
        {
            return value is SceneItem item && Contains(item);
        }

        public void CopyTo(SceneItem[] array, int arrayIndex)
        {
            // Copied array could contain outdated data compared to the collection.
            WithReadLock(() => _internal.CopyTo(array, arrayIndex));
        }

        void ICollection.CopyTo(Array array, int index)
        {
            // Throws InvalidCastException when the array is not a SceneItem array.
            CopyTo((SceneItem[])array, index);
        }

        public SceneItem[] ToArray()
        {
            return WithReadLock(() => _internal.ToArray());
        }

        public IEnumerator<SceneItem> GetEnumerator()
        {
            // Enumerates a snapshot, so the collection may be changed while a caller enumerates
            // it, and no lock is held during enumeration.
            return ToArray().AsEnumerable().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return ToArray().GetEnumerator();
        }

        public int IndexOf(SceneItem item)
        {
            return WithReadLock(() => _internal.IndexOf(item));
        }

        int IList.IndexOf(object? value)
        {
            return value is SceneItem item ? IndexOf(item) : -1;
        }

        public void Insert(int index, SceneItem item)
        {
            InsertInternal(index, item, overwrite: false);
        }

        void IList.Insert(int index, object? value)
        {
            // A null value throws NullReferenceException here; a value of another type throws
            // InvalidCastException from the cast.
            InsertInternal(index, (SceneItem?)value ?? throw new NullReferenceException(), overwrite: false);
        }

        public bool Remove(SceneItem item)
        {
            using var _ = Scene.BeginBatchUpdate();

            int? index;

            Scene.EnterChangeLock();
            try
            {
                _rwLock.EnterWriteLock();
                try
                {
                    index = RemoveCore(item);
                    if (index == null)
                    {
                        // Returns false for an item not in this collection; the batch scope is
                        // still disposed.
                        return false;
                    }
                }
                finally
                {
                    _rwLock.ExitWriteLock();
                }
            }
            finally
            {
                Scene.ExitChangeLock();
            }

            item.RaiseParentPropertyChanged();

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index.Value));

            return true;
        }

        public void RemoveRange(IEnumerable<SceneItem> items)
        {
            var itemList = items as ICollection<SceneItem> ?? items.ToArray();
            int count = itemList.Count;
            if (count == 0)
            {
                return;
            }
            else if (count == 1)
            {
                Remove(itemList.First());
                return;
            }

            using IDisposable _ = Scene.BeginBatchUpdate();

            Action? raiseParentPropertyChangedAll = null;

            Scene.EnterChangeLock();
            try
            {
                _rwLock.EnterWriteLock();
                try
                {
                    foreach (var oldItem in itemList)
                    {
                        // Items not in the collection are skipped and raise no notification.
                        if (RemoveCore(oldItem) != null)
                        {
                            raiseParentPropertyChangedAll += oldItem.RaiseParentPropertyChanged;
                        }
                    }
                }
                finally
                {
                    _rwLock.ExitWriteLock();
                }
            }
            finally
            {
                Scene.ExitChangeLock();
            }

            if (raiseParentPropertyChangedAll != null)
            {
                raiseParentPropertyChangedAll();

                // A Reset is raised only if at least one item was actually removed.
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        private int? RemoveCore(SceneItem item)
        {
            // The set is checked first, so the linear IndexOf only runs for items known to be
            // present.
            if (!_set.Remove(item))
            {
                return null;
            }

            int index = _internal.IndexOf(item);
            _internal.RemoveAt(index);
            item.DetachParent();

            return index;
        }

        void IList.Remove(object? value)
        {
            if (value is SceneItem item)
            {
                Remove(item);
            }
        }

        public void RemoveAt(int index)
        {
            using var _ = Scene.BeginBatchUpdate();

            SceneItem oldItem;

            Scene.EnterChangeLock();
            try
            {
                _rwLock.EnterWriteLock();
                try
                {
                    // An index outside 0..Count-1 throws here, before the list or the set is
                    // changed.
                    oldItem = _internal[index];
                    _internal.RemoveAt(index);
                    _set.Remove(oldItem);
                    oldItem.DetachParent();
                }
                finally
                {
                    _rwLock.ExitWriteLock();
                }
            }
            finally
            {
                Scene.ExitChangeLock();
            }

            oldItem.RaiseParentPropertyChanged();

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, oldItem, index));
        }

        bool ICollection<SceneItem>.IsReadOnly => false;
        bool IList.IsReadOnly => false;

        bool IList.IsFixedSize => false;

        /// <summary>
        /// Reports synchronized because every member takes the internal lock; SyncRoot is the
        /// collection itself, which that lock does not guard.
        /// </summary>
        bool ICollection.IsSynchronized => true;
        object ICollection.SyncRoot => this;
    }
}
