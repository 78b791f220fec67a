/*
 * Wraps a native panel object behind a handle: each property reads or writes a field of that
 * object through mte_csharpPINVOKE, and the managed side holds only the handle and an ownership
 * flag. The public constructor allocates a native panel and owns it, while the internal one wraps
 * an existing pointer with whatever ownership the caller gives. Dispose or the finalizer deletes
 * the native object only while the flag is set, and swigRelease clears the flag first so ownership
 * can pass elsewhere.
 */
namespace ixrarix.mte.spatial {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A photovoltaic panel.
	/// </summary>
	public class PVPanel : IDisposable {
		
		private HandleRef swigCPtr;
		
		/// <summary>
		/// When true, Dispose deletes the native panel; when false, the pointer is only forgotten.
		/// </summary>
		protected bool swigCMemOwn;
		
		internal PVPanel(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(PVPanel obj) {
			// A null panel maps to a zero handle, so callers can pass null without a check here.
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		/// <summary>
		/// Hands the native pointer to another owner: the handle is copied before Dispose zeroes
		/// it, and the flag is cleared first so that Dispose leaves the native panel alive. Throws
		/// if this wrapper does not own the pointer.
		/// </summary>
		internal static HandleRef swigRelease(PVPanel obj) {
			if ((obj != null)) {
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
		
		~PVPanel() {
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
			lock(this) {
				// A zero handle marks an already disposed wrapper, so repeat calls do nothing.
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_PVPanel(swigCPtr);
					}
					// The handle is cleared even when it is not owned, so later property access
					// passes a zero pointer.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The unique id of the PV module.
		/// </summary>
		public Key id {
			set {
				mte_csharpPINVOKE.mte_spatial_PVPanel_id_set(swigCPtr, (int)value);
			}
			get {
				return (Key)mte_csharpPINVOKE.mte_spatial_PVPanel_id_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The type of the object.
		/// </summary>
		public string type {
			set {
				mte_csharpPINVOKE.mte_spatial_PVPanel_type_set(swigCPtr, value);
				// The native setter reports failure by queuing an exception, which is raised here
				// after the call returns.
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_PVPanel_type_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The identifier of the object defined in the main BIM application.
		/// </summary>
		public string import_id {
			set {
				mte_csharpPINVOKE.mte_spatial_PVPanel_import_id_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_PVPanel_import_id_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The qualitative description of the panel
		/// </summary>
		public string description {
			set {
				mte_csharpPINVOKE.mte_spatial_PVPanel_description_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_PVPanel_description_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// Graphical representation of the panel.
		/// </summary>
		public ixrarix.mte.geometry.Face geom_tag {
			set {
				mte_csharpPINVOKE.mte_spatial_PVPanel_geom_tag_set(swigCPtr, (int)value);
			}
			get {
				return (ixrarix.mte.geometry.Face)mte_csharpPINVOKE.mte_spatial_PVPanel_geom_tag_get(swigCPtr);
			}
		}
		
		public PVPanel() : this(mte_csharpPINVOKE.new_mte_spatial_PVPanel(), true) {
		}
		
	}
	
}
