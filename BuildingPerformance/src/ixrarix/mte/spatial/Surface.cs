namespace ixrarix.mte.spatial {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A surface.
	/// </summary>
	public class Surface : IDisposable {
		
		private HandleRef swigCPtr;
		
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Ownership set here decides whether Dispose deletes the native surface.
		/// </summary>
		internal Surface(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Surface obj) {
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		/// <summary>
		/// Transfers the surface to a new owner; borrowed wrappers throw instead.
		/// </summary>
		internal static HandleRef swigRelease(Surface obj) {
			if ((obj != null)) {
				if ((obj.swigCMemOwn == false)) {
					throw new System.ApplicationException("Cannot release ownership as memory is not owned");
				}
				HandleRef ptr = obj.swigCPtr;
				// Cleared first so the Dispose that follows only nulls the handle.
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}
		
		~Surface() {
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
			// Prevents a concurrent Dispose and finalizer from deleting the surface twice.
			lock(this) {
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_Surface(swigCPtr);
					}
					// After this every property call reaches native code with a null pointer.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The unique id of the surface.
		/// </summary>
		public Key id {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_id_set(swigCPtr, (int)value);
			}
			get {
				return (Key)mte_csharpPINVOKE.mte_spatial_Surface_id_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The enclosure type of the surface.
		/// </summary>
		public SurfaceType type {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_type_set(swigCPtr, (int)value);
			}
			get {
				return (SurfaceType)mte_csharpPINVOKE.mte_spatial_Surface_type_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// True if the surface type was designaged by the user.
		/// </summary>
		public bool user_type {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_user_type_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Surface_user_type_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The identifer of the surface defined in the main BIM application.
		/// </summary>
		public string import_id {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_import_id_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Surface_import_id_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The name of the construction that composes the surface.
		/// </summary>
		public string construction {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_construction_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Surface_construction_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The enclosure condition to which the surface boundary is adjacent.
		/// </summary>
		public AdjacentCondition adjacent_condition {
			set {
				// The condition is passed to native code as its int value.
				mte_csharpPINVOKE.mte_spatial_Surface_adjacent_condition_set(swigCPtr, (int)value);
			}
			get {
				return (AdjacentCondition)mte_csharpPINVOKE.mte_spatial_Surface_adjacent_condition_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The temperature offset of the adjacent boundary from the active space.
		/// </summary>
		public double adjacent_offset_temp {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_adjacent_offset_temp_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Surface_adjacent_offset_temp_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The name of the temperature profile of the adjacent boundary.
		/// </summary>
		public string adjacent_temp_profile {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_adjacent_temp_profile_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Surface_adjacent_temp_profile_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The reference number used to identify surfaces for group operations.  Only surface on the selected face are reference number other then zero.
		/// </summary>
		public int ref_num {
			set {
				// No range check here; any int reaches native code, though zero is described as
				// meaning not selected.
				mte_csharpPINVOKE.mte_spatial_Surface_ref_num_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Surface_ref_num_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// Graphical representation of the surface.
		/// </summary>
		public ixrarix.mte.geometry.Face geom_tag {
			set {
				// Only the int value of the face is kept.
				mte_csharpPINVOKE.mte_spatial_Surface_geom_tag_set(swigCPtr, (int)value);
			}
			get {
				return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_Surface_geom_tag_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// A collection of opening identification references.
		/// </summary>
		public ixrarix.std.KeySet openings {
			set {
				mte_csharpPINVOKE.mte_spatial_Surface_openings_set(swigCPtr, ixrarix.std.KeySet.getCPtr(value));
			}
			get {
				// The returned set is borrowed from the surface and must not be used after the
				// surface is deleted.
				IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Surface_openings_get(swigCPtr);
				ixrarix.std.KeySet ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySet(cPtr, false);
				return ret;
			}
		}
		
		/// <summary>
		/// Allocates a native surface that this wrapper owns and deletes on Dispose.
		/// </summary>
		public Surface() : this(mte_csharpPINVOKE.new_mte_spatial_Surface(), true) {
		}
		
	}
	
}
