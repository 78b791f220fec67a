namespace ixrarix.mte.spatial {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A space.
	/// </summary>
	public class Space : IDisposable {
		
		private HandleRef swigCPtr;
		
		protected bool swigCMemOwn;
		
		/// <summary>
		/// Passing true for borrowed memory would make this wrapper delete a space owned elsewhere.
		/// </summary>
		internal Space(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Space obj) {
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		/// <summary>
		/// Gives the native space to a new owner; the wrapper is disposed without deleting it.
		/// </summary>
		internal static HandleRef swigRelease(Space obj) {
			if ((obj != null)) {
				// Only an owning wrapper may release ownership, or the space would be deleted
				// twice.
				if ((obj.swigCMemOwn == false)) {
					throw new System.ApplicationException("Cannot release ownership as memory is not owned");
				}
				HandleRef ptr = obj.swigCPtr;
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}
		
		/// <summary>
		/// Owned native memory is still freed if Dispose is never called.
		/// </summary>
		~Space() {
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
			// The lock makes deletion happen at most once across Dispose and the finalizer.
			lock(this) {
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						// The flag is cleared before deletion so a second call skips it.
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_Space(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The unique id of the space.
		/// </summary>
		public Key id {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_id_set(swigCPtr, (int)value);
			}
			get {
				return (Key)mte_csharpPINVOKE.mte_spatial_Space_id_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The enclosure type of the space.
		/// </summary>
		public SpaceType type {
			set {
				// Enum values pass to native code as plain ints, so the enum's numbering must
				// match the native one.
				mte_csharpPINVOKE.mte_spatial_Space_type_set(swigCPtr, (int)value);
			}
			get {
				return (SpaceType)mte_csharpPINVOKE.mte_spatial_Space_type_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// True if the space type was designated by the user.
		/// </summary>
		public bool user_type {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_user_type_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_Space_user_type_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The optional designation given to a space.
		/// </summary>
		public string name {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_name_set(swigCPtr, value);
				// Native errors are queued and only surface through this check.
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Space_name_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The identifer of the space defined in the main BIM application.
		/// </summary>
		public string import_id {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_import_id_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Space_import_id_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// Descriptive information about the space content.
		/// </summary>
		public string description {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_description_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Space_description_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The name of the floor where the space is located.
		/// </summary>
		public string floor {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_floor_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Space_floor_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// Graphical representation of the space.
		/// </summary>
		public ixrarix.mte.geometry.Solid geom_tag {
			set {
				// Stores just the int value of the solid; no geometry is copied.
				mte_csharpPINVOKE.mte_spatial_Space_geom_tag_set(swigCPtr, (int)value);
			}
			get {
				return (ixrarix.mte.geometry.Solid)mte_csharpPINVOKE.mte_spatial_Space_geom_tag_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// Thermal status of the space (conditioned, unconditioned, access, unrepresented)
		/// </summary>
		public string thermal {
			set {
				mte_csharpPINVOKE.mte_spatial_Space_thermal_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_Space_thermal_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// A set of surfaces that bound the space.
		/// </summary>
		public ixrarix.std.KeySet surfaces {
			set {
				// A null set passes as a null native pointer.
				mte_csharpPINVOKE.mte_spatial_Space_surfaces_set(swigCPtr, ixrarix.std.KeySet.getCPtr(value));
			}
			get {
				// The wrapper borrows the space's own set, so changes through it affect this space
				// and it becomes invalid once the space is deleted.
				IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_Space_surfaces_get(swigCPtr);
				ixrarix.std.KeySet ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.KeySet(cPtr, false);
				return ret;
			}
		}
		
		/// <summary>
		/// The new space is owned here and freed on Dispose.
		/// </summary>
		public Space() : this(mte_csharpPINVOKE.new_mte_spatial_Space(), true) {
		}
		
	}
	
}
