namespace ixrarix.mte.spatial {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// An object function to represent a tree.
	/// </summary>
	public class Tree : IDisposable {
		
		private HandleRef swigCPtr;
		
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Passing true for a tree owned elsewhere would make this wrapper delete it.
		/// </summary>
		internal Tree(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Tree obj) {
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		/// <summary>
		/// Hands the tree to a new owner and disposes this wrapper without deleting it.
		/// </summary>
		internal static HandleRef swigRelease(Tree obj) {
			if ((obj != null)) {
				if ((obj.swigCMemOwn == false)) {
					throw new System.ApplicationException("Cannot release ownership as memory is not owned");
				}
				HandleRef ptr = obj.swigCPtr;
				// Cleared before Dispose so the tree stays alive for its new owner.
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}
		
		~Tree() {
			Dispose(false);
		}
		
		/// <summary>
		/// Explicitly releases all managed and unmanaged resources allocated to this object.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing) {
			// Dispose and the finalizer may race; the lock serialises them.
			lock(this) {
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_Tree(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The unique id of the object.
		/// </summary>
		public Key id {
			set {
				mte_csharpPINVOKE.mte_spatial_Tree_id_set(swigCPtr, (int)value);
			}
			get {
				return (Key)mte_csharpPINVOKE.mte_spatial_Tree_id_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The type of the tree.
		/// </summary>
		public TreeType type {
			set {
				mte_csharpPINVOKE.mte_spatial_Tree_type_set(swigCPtr, (int)value);
			}
			get {
				return (TreeType)mte_csharpPINVOKE.mte_spatial_Tree_type_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// Identifier generated in BIM application.
		/// </summary>
		public string import_id {
			set {
				mte_csharpPINVOKE.mte_spatial_Tree_import_id_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Tree_import_id_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The width of the tree.
		/// </summary>
		public double width {
			set {
				// No range or unit check is applied to the value.
				mte_csharpPINVOKE.mte_spatial_Tree_width_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Tree_width_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The height of the tree.
		/// </summary>
		public double height {
			set {
				mte_csharpPINVOKE.mte_spatial_Tree_height_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Tree_height_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The rotation of the element in an XY projection.
		/// </summary>
		public double rotation {
			set {
				mte_csharpPINVOKE.mte_spatial_Tree_rotation_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Tree_rotation_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The (x, y) position of the tree.
		/// </summary>
		public ixrarix.mte.math.Vec2 position {
			set {
				// Passes a pointer to the vector; a null vector passes a null pointer.
				mte_csharpPINVOKE.mte_spatial_Tree_position_set(swigCPtr, ixrarix.mte.math.Vec2.getCPtr(value));
			}
			get {
				// The vector borrows the tree's memory and is invalid after the tree is deleted.
				IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Tree_position_get(swigCPtr);
				ixrarix.mte.math.Vec2 ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.mte.math.Vec2(cPtr, false);
				return ret;
			}
		}
		
		/// <summary>
		/// Creates a native tree owned by this wrapper.
		/// </summary>
		public Tree() : this(mte_csharpPINVOKE.new_mte_spatial_Tree(), true) {
		}
		
	}
	
}
