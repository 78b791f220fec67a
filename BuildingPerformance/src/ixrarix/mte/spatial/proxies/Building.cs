/*
 * Wraps a native building object with a name, a guid and a block of configuration values, all held
 * on the native side and reached through mte_csharpPINVOKE. Ownership follows the same flag rule
 * as the other wrappers: the public constructor creates and owns a native building, Dispose
 * deletes it only while owned, and swigRelease gives the pointer away without deleting it.
 */
namespace ixrarix.mte.spatial.proxies {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A building wrapper.
	/// </summary>
	public class Building : IDisposable {
		
		private HandleRef swigCPtr;
		
		protected bool swigCMemOwn;
		
		internal Building(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Building obj) {
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		internal static HandleRef swigRelease(Building obj) {
			if ((obj != null)) {
				if ((obj.swigCMemOwn == false)) {
					throw new System.ApplicationException("Cannot release ownership as memory is not owned");
				}
				HandleRef ptr = obj.swigCPtr;
				obj.swigCMemOwn = false;
				// Dispose runs after the flag is cleared, so it only zeroes this wrapper's handle,
				// and ptr still holds the live pointer.
				obj.Dispose();
				return ptr;
			}
			else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}
		
		~Building() {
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
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_proxies_Building(swigCPtr);
					}
					// Zeroing the handle makes a second call a no-op.
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The name of the building.
		/// </summary>
		public string name {
			set {
				mte_csharpPINVOKE.mte_spatial_proxies_Building_name_set(swigCPtr, value);
				// Any exception the native setter queued is raised here, before the setter
				// returns.
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_proxies_Building_name_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The guid of the building.
		/// </summary>
		public string guid {
			set {
				mte_csharpPINVOKE.mte_spatial_proxies_Building_guid_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_proxies_Building_guid_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// Building configuration values (i.e., vertical scale factor).
		/// </summary>
		public ixrarix.std.ConfigValues config {
			set {
				// A null value is passed as a zero handle through getCPtr.
				mte_csharpPINVOKE.mte_spatial_proxies_Building_config_set(swigCPtr, ixrarix.std.ConfigValues.getCPtr(value));
			}
			get {
				IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_proxies_Building_config_get(swigCPtr);
				// The returned wrapper does not own the pointer, so disposing it leaves the
				// building's configuration in place; a zero pointer yields null.
				ixrarix.std.ConfigValues ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.ConfigValues(cPtr, false);
				return ret;
			}
		}
		
		public Building() : this(mte_csharpPINVOKE.new_mte_spatial_proxies_Building(), true) {
		}
		
	}
	
}
