/*
 * Wraps a native simulation variable record: a path, units, a description and a category, each
 * read and written through mte_csharpPINVOKE using this wrapper's handle. swigCMemOwn decides
 * whether Dispose deletes the native object, swigRelease hands that object off to a caller, and
 * the handle is zeroed after the first Dispose. The string accessors rethrow any exception the
 * native side left pending after each call.
 */
namespace ixrarix.mte.results
{
	using global::System;
	using global::System.Runtime.InteropServices;

	public class SimulationVariable : IDisposable
	{
		private global::System.Runtime.InteropServices.HandleRef swigCPtr;

		protected bool swigCMemOwn;

		internal SimulationVariable(global::System.IntPtr cPtr, bool cMemoryOwn)
		{
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SimulationVariable obj)
		{
			if (obj != null)
			{
				return obj.swigCPtr;
			}
			return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
		}

		/// <summary>
		/// Clears ownership before Dispose, so the native object survives and the returned handle
		/// now belongs to the caller. It throws if this wrapper does not own the object.
		/// </summary>
		internal static global::System.Runtime.InteropServices.HandleRef swigRelease(SimulationVariable obj)
		{
			if (obj != null)
			{
				if (!obj.swigCMemOwn)
				{
					throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
				}

				global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
				obj.swigCMemOwn = false;
				obj.Dispose();
				return ptr;
			}
			return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
		}

		~SimulationVariable()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			global::System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Once swigCPtr is zeroed, later calls do nothing, so the native object is deleted at most
		/// once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			lock (this)
			{
				if (swigCPtr.Handle != global::System.IntPtr.Zero)
				{
					if (swigCMemOwn)
					{
						swigCMemOwn = false;
						mte_csharpPINVOKE.delete_mte_results_SimulationVariable(swigCPtr);
					}
					swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
				}
			}
		}

		/// <summary>
		/// Each string accessor checks for a pending exception right after the native call, so a
		/// native error surfaces here as a managed exception instead of a bad value.
		/// </summary>
		public string variable_path
		{
			set
			{
				mte_csharpPINVOKE.mte_results_SimulationVariable_variable_path_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}
			}
			get
			{
				var ret0 = mte_csharpPINVOKE.mte_results_SimulationVariable_variable_path_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}

				return ret0;
			}
		}

		public string units
		{
			set
			{
				mte_csharpPINVOKE.mte_results_SimulationVariable_units_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}
			}
			get
			{
				var ret0 = mte_csharpPINVOKE.mte_results_SimulationVariable_units_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}

				return ret0;
			}
		}

		public string description
		{
			set
			{
				mte_csharpPINVOKE.mte_results_SimulationVariable_description_set(swigCPtr, value);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}
			}
			get
			{
				var ret0 = mte_csharpPINVOKE.mte_results_SimulationVariable_description_get(swigCPtr);
				if (mte_csharpPINVOKE.SWIGPendingException.Pending)
				{
					throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
				}

				return ret0;
			}
		}

		/// <summary>
		/// Unlike the string properties, category converts through int with no pending-exception
		/// check. Any integer the native side returns is cast to VariableCategory as is.
		/// </summary>
		public VariableCategory category
		{
			set
			{
				mte_csharpPINVOKE.mte_results_SimulationVariable_category_set(swigCPtr, (int)value);
			}
			get
			{
				var ret0 = (VariableCategory)mte_csharpPINVOKE.mte_results_SimulationVariable_category_get(swigCPtr);
				return ret0;
			}
		}

		/// <summary>
		/// Creates a new native variable that this wrapper owns and deletes on Dispose.
		/// </summary>
		public SimulationVariable()
			: this(mte_csharpPINVOKE.new_mte_results_SimulationVariable(), true)
		{
		}

	}
}
