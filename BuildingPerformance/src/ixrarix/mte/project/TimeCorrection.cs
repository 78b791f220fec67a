/*
 * Wraps a native TimeCorrection object holding two offsets and a start and end month. Each
 * property reads or writes the native field through mte_csharpPINVOKE using swigCPtr, so no value
 * is cached here. The public constructor owns a new native object, which Dispose or the finalizer
 * deletes once. swigRelease hands that ownership to a caller. No accessor checks for a pending
 * native exception.
 */
namespace ixrarix.mte.project {
  public class TimeCorrection : System.IDisposable {
    /// <summary>
    /// HandleRef keeps the wrapper alive across each native call. It is zeroed once disposed or
    /// released.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    protected bool swigCMemOwn;

    internal TimeCorrection(nint cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    public TimeCorrection() : this(mte_csharpPINVOKE.new_mte_project_TimeCorrection(), true) {
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(TimeCorrection obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    internal static System.Runtime.InteropServices.HandleRef swigRelease(TimeCorrection obj) {
      if (obj == null) {
        return new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }

      if (!obj.swigCMemOwn) {
        throw new System.ApplicationException("Cannot release ownership as memory is not owned");
      }

      var ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    }

    ~TimeCorrection() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The lock, plus clearing the flag before the delete, makes repeated or concurrent disposal
    /// delete at most once.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock (this) {
        if (swigCPtr.Handle != System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_project_TimeCorrection(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
        }
      }
    }

    //
    // Options
    //

    public double timezone_offset {
      get { return mte_csharpPINVOKE.mte_project_TimeCorrection_timezone_offset_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_TimeCorrection_timezone_offset_set(swigCPtr, value); }
    }

    public double daylight_savings_offset {
      get { return mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_offset_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_offset_set(swigCPtr, value); }
    }

    /// <summary>
    /// A plain int with no range check here; any month value is forwarded unchanged, and nothing
    /// orders it against the end month.
    /// </summary>
    public int daylight_savings_startmonth {
      get { return mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_startmonth_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_startmonth_set(swigCPtr, value); }
    }

    public int daylight_savings_endmonth {
      get { return mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_endmonth_get(swigCPtr); }
      set { mte_csharpPINVOKE.mte_project_TimeCorrection_daylight_savings_endmonth_set(swigCPtr, value); }
    }
  }
}
