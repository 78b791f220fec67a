namespace ixrarix.mte.spatial {
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// A type of internal shading that is semi-permeable to solar energy (i.e., retracted skylight shades.)
	/// </summary>
	public class TranslucentShade : IDisposable {
		
		private HandleRef swigCPtr;
		
		protected bool swigCMemOwn;
		
		/// <summary>
		/// cMemoryOwn true makes this wrapper responsible for deleting the shade.
		/// </summary>
		internal TranslucentShade(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(TranslucentShade obj) {
			return ((obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr);
		}
		
		/// <summary>
		/// Passes the shade's pointer to a new owner and disposes this wrapper without freeing it.
		/// </summary>
		internal static HandleRef swigRelease(TranslucentShade obj) {
			if ((obj != null)) {
				if ((obj.swigCMemOwn == false)) {
					throw new System.ApplicationException("Cannot release ownership as memory is not owned");
				}
				HandleRef ptr = obj.swigCPtr;
				// Must precede Dispose, or the shade handed to the new owner would be deleted.
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			else {
				return new HandleRef(null, IntPtr.Zero);
			}
		}
		
		~TranslucentShade() {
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
			// The lock keeps the native delete from running twice.
			lock(this) {
				if ((swigCPtr.Handle != IntPtr.Zero)) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_spatial_TranslucentShade(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
			}
		}
		
		/// <summary>
		/// The id of the space associated with the shade
		/// </summary>
		public Key space_id {
			set {
				// Refers to a space by its key as an int; no space object is held.
				mte_csharpPINVOKE.mte_spatial_TranslucentShade_space_id_set(swigCPtr, (int)value);
			}
			get {
				return (Key)mte_csharpPINVOKE.mte_spatial_TranslucentShade_space_id_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The translucency type of the shade: SHADE (opaque: ET=0.0, total thickness<1mm), SCREEN (porous: ET>0.0, total thickness<1mm), BLIND (slatted: ET>0.9, thickness>=1mm)
		/// </summary>
		public TranslucencyType translucency_category {
			set {
				// Stored as the enum's int value, so the numbering must match the native enum.
				mte_csharpPINVOKE.mte_spatial_TranslucentShade_translucency_category_set(swigCPtr, (int)value);
			}
			get {
				return (TranslucencyType)mte_csharpPINVOKE.mte_spatial_TranslucentShade_translucency_category_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The annual solar transmittance of the shade when fully open
		/// </summary>
		public double transmission_annual {
			set {
				// No range check on the value is made here.
				mte_csharpPINVOKE.mte_spatial_TranslucentShade_transmission_annual_set(swigCPtr, value);
			}
			get {
				return mte_csharpPINVOKE.mte_spatial_TranslucentShade_transmission_annual_get(swigCPtr);
			}
		}
		
		/// <summary>
		/// The monthly solar tranamittance of the shade when fully open
		/// </summary>
		public ixrarix.std.MonthlyFuelFactorArray transmission_monthly {
			set {
				// A null array passes a null native pointer.
				mte_csharpPINVOKE.mte_spatial_TranslucentShade_transmission_monthly_set(swigCPtr, ixrarix.std.MonthlyFuelFactorArray.getCPtr(value));
			}
			get {
				// Borrowed view of the shade's monthly values, valid only while the shade exists.
				IntPtr cPtr = mte_csharpPINVOKE.mte_spatial_TranslucentShade_transmission_monthly_get(swigCPtr);
				ixrarix.std.MonthlyFuelFactorArray ret = (cPtr == IntPtr.Zero) ? null : new ixrarix.std.MonthlyFuelFactorArray(cPtr, false);
				return ret;
			}
		}
		
		/// <summary>
		/// The construction name (from the model) that defines the optical and thermal properties of the shade.
		/// </summary>
		public string construction {
			set {
				mte_csharpPINVOKE.mte_spatial_TranslucentShade_construction_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
			}
			get {
				string ret = mte_csharpPINVOKE.mte_spatial_TranslucentShade_construction_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				return ret;
			}
		}
		
		/// <summary>
		/// The new native shade is owned and deleted by this wrapper.
		/// </summary>
		public TranslucentShade() : this(mte_csharpPINVOKE.new_mte_spatial_TranslucentShade(), true) {
		}
		
	}
	
}
