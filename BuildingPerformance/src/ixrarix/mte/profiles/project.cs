/*
 * Wraps native building-profile records as disposable .NET objects that each hold a pointer into
 * native memory: a top-level profile with optional weekly, annual, free-form and scripted data and
 * compact periods, plus annual entries, compact day groups, on/off time slots and daily profiles.
 * Every property getter and setter forwards straight to a native accessor in mte_csharpPINVOKE, so
 * nothing is cached on the managed side. Each wrapper records whether it owns its native object,
 * and only owners delete it on Dispose or finalization. Wrappers returned by struct-valued getters
 * are non-owning views. String accessors rethrow any error the native side left pending after the
 * call.
 */
namespace ixrarix.mte.profiles {
  using System;
  using System.Runtime.InteropServices;
  
  public class Profile : IDisposable {
    /// <summary>
    /// Native pointer paired with this wrapper, so the wrapper stays reachable for the whole of
    /// each P/Invoke call that receives it; it becomes a zero handle once Dispose or swigRelease
    /// has run.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object. Dispose and swigRelease both clear it,
    /// so the native delete happens at most once per wrapper.
    /// </summary>
    protected bool swigCMemOwn;
    
    /// <summary>
    /// Adopts an existing native pointer. With cMemoryOwn false the result is a view that never
    /// deletes it, which is how the struct-valued getters below build their return values.
    /// </summary>
    internal Profile(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Converts a wrapper into the handle passed to native calls. Null maps to a zero pointer, so
    /// assigning null to a struct-valued property passes a null native pointer instead of throwing
    /// in managed code.
    /// </summary>
    internal static HandleRef getCPtr(Profile obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Hands the native object to another owner: the caller receives the pointer and this wrapper
    /// is emptied without deleting it. Example: an owning Profile is released, its flag becomes
    /// false, and Dispose then zeroes swigCPtr but skips the delete. A null argument just yields a
    /// zero handle.
    /// </summary>
    internal static HandleRef swigRelease(Profile obj) {
      if (obj != null) {
        // A non-owning view cannot give away memory it does not own, so releasing a borrowed
        // pointer throws.
        if (!obj.swigCMemOwn)
          throw new ApplicationException("Cannot release ownership as memory is not owned");
        // The handle is copied before Dispose replaces swigCPtr with a zero handle; HandleRef is a
        // struct, so the copy keeps the old pointer.
        HandleRef ptr = obj.swigCPtr;
        // This must be cleared before Dispose runs, otherwise Dispose would delete the very native
        // object being handed out.
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new HandleRef(null, IntPtr.Zero);
      }
    }
    
    /// <summary>
    /// Finalizer path for wrappers that were never disposed explicitly; owned native memory is
    /// still freed here.
    /// </summary>
    ~Profile() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      // The native memory is already handled, so the finalizer is skipped for this instance.
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      // Locking on the instance serializes concurrent Dispose calls so the ownership check and the
      // delete cannot interleave.
      lock(this) {
        // A zero handle means the wrapper was already disposed or released, which makes repeated
        // Dispose calls no-ops.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete so no later call on this wrapper can free the
            // same native object again.
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_Profile(swigCPtr);
          }
          // The handle is zeroed even for non-owning views, so any later property access passes a
          // null pointer to native code.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    public string id {
      set {
        mte_csharpPINVOKE.mte_profiles_Profile_id_set(swigCPtr, value);
        // The native setter signals failure by recording a pending exception instead of throwing
        // across the boundary; it is rethrown here so the caller sees it at the point of
        // assignment.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_Profile_id_get(swigCPtr);
        // Same check on reads, made after the native string has already been marshaled into ret.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public string reference {
      set {
        mte_csharpPINVOKE.mte_profiles_Profile_reference_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_Profile_reference_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public ProfileType type {
      set {
        // Enums cross the boundary as their int value and, unlike the string properties, with no
        // pending-exception check; a value outside ProfileType is passed on unchanged.
        mte_csharpPINVOKE.mte_profiles_Profile_type_set(swigCPtr, (int)value);
      } 
      get {
        // Whatever int the native side returns is cast back without validation, so an undefined
        // ProfileType value can come out.
        return (ProfileType)mte_csharpPINVOKE.mte_profiles_Profile_type_get(swigCPtr);
      } 
    }
    
    public ixrarix.std.OptProfileWeekly weekly_data {
      set {
        // Gives the native setter the pointer of value, or zero when value is null. The ownership
        // flag of value is left as it was, and nothing here ties its lifetime to this Profile.
        mte_csharpPINVOKE.mte_profiles_Profile_weekly_data_set(swigCPtr, ixrarix.std.OptProfileWeekly.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_Profile_weekly_data_get(swigCPtr);
        // A zero pointer yields null. Otherwise a new non-owning wrapper is built on every read,
        // so two reads return distinct objects, and disposing either one never frees the native
        // data.
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptProfileWeekly(cPtr, false);
      } 
    }
    
    public ixrarix.std.OptProfileAnnual annual_data {
      set {
        // Follows the same pointer-passing rule as weekly_data, with OptProfileAnnual as the
        // carrier.
        mte_csharpPINVOKE.mte_profiles_Profile_annual_data_set(swigCPtr, ixrarix.std.OptProfileAnnual.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_Profile_annual_data_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptProfileAnnual(cPtr, false);
      } 
    }
    
    public ixrarix.std.OptProfileFreeform free_form_data {
      set {
        mte_csharpPINVOKE.mte_profiles_Profile_free_form_data_set(swigCPtr, ixrarix.std.OptProfileFreeform.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_Profile_free_form_data_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptProfileFreeform(cPtr, false);
      } 
    }
    
    public ixrarix.std.OptProfileScripted scripted_data {
      set {
        mte_csharpPINVOKE.mte_profiles_Profile_scripted_data_set(swigCPtr, ixrarix.std.OptProfileScripted.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_Profile_scripted_data_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.OptProfileScripted(cPtr, false);
      } 
    }
    
    public ixrarix.std.CompactProfilePeriodVector compact_periods {
      set {
        // The periods vector is exchanged as one native object through its pointer, not element by
        // element.
        mte_csharpPINVOKE.mte_profiles_Profile_compact_periods_set(swigCPtr, ixrarix.std.CompactProfilePeriodVector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_Profile_compact_periods_get(swigCPtr);
        // Reading returns a fresh non-owning vector wrapper each time; nothing in it keeps this
        // Profile alive.
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.CompactProfilePeriodVector(cPtr, false);
      } 
    }
    
    /// <summary>
    /// Allocates a fresh native Profile and owns it, so Dispose or the finalizer deletes it.
    /// </summary>
    public Profile() : this(mte_csharpPINVOKE.new_mte_profiles_Profile(), true) {
    }
    
  }
  
  /// <summary>
  /// Holds the list of annual entries. Its lifetime handling matches Profile, but deletion goes
  /// through its own native destructor.
  /// </summary>
  public class ProfileAnnual : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileAnnual(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileAnnual obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileAnnual obj) {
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
    
    ~ProfileAnnual() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileAnnual(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    /// <summary>
    /// The entry list is passed and returned as an AnnualProfileEntryVector pointer; each read
    /// builds a new non-owning wrapper.
    /// </summary>
    public ixrarix.std.AnnualProfileEntryVector weekly_values {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileAnnual_weekly_values_set(swigCPtr, ixrarix.std.AnnualProfileEntryVector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileAnnual_weekly_values_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.AnnualProfileEntryVector(cPtr, false);
      } 
    }
    
    public ProfileAnnual() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileAnnual(), true) {
    }
    
  }
  
  /// <summary>
  /// One annual entry that names a weekly profile by id together with a day range from from_day to
  /// to_day.
  /// </summary>
  public class ProfileAnnualEntry : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileAnnualEntry(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileAnnualEntry obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileAnnualEntry obj) {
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
    
    ~ProfileAnnualEntry() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileAnnualEntry(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    public string weekly_profile_id {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_weekly_profile_id_set(swigCPtr, value);
        // The id string checks for a pending native exception; the two day properties below do
        // not.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_weekly_profile_id_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// Any int is passed to native code unchanged. The code enforces no bounds and no ordering, so
    /// a negative day or from_day greater than to_day is accepted here.
    /// </summary>
    public int from_day {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_from_day_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_from_day_get(swigCPtr);
      } 
    }
    
    public int to_day {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_to_day_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileAnnualEntry_to_day_get(swigCPtr);
      } 
    }
    
    public ProfileAnnualEntry() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileAnnualEntry(), true) {
    }
    
  }
  
  /// <summary>
  /// Groups a label, a list of day numbers and two time slots named first and second.
  /// </summary>
  public class ProfileCompactDays : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileCompactDays(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileCompactDays obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileCompactDays obj) {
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
    
    ~ProfileCompactDays() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileCompactDays(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    public string label {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_label_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_label_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public ixrarix.std.IntVector days {
      set {
        // The whole day list crosses as one IntVector pointer; null sends a zero pointer.
        mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_days_set(swigCPtr, ixrarix.std.IntVector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_days_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.IntVector(cPtr, false);
      } 
    }
    
    public ProfileCompactTimes first {
      set {
        // first and second take ProfileCompactTimes from this same namespace, and setting either
        // one passes only that object's native pointer.
        mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_first_set(swigCPtr, ProfileCompactTimes.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_first_get(swigCPtr);
        // Each read constructs a new ProfileCompactTimes with cMemoryOwn false, so disposing it
        // only zeroes that wrapper's own handle.
        return (cPtr == IntPtr.Zero) ? null : new ProfileCompactTimes(cPtr, false);
      } 
    }
    
    public ProfileCompactTimes second {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_second_set(swigCPtr, ProfileCompactTimes.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileCompactDays_second_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ProfileCompactTimes(cPtr, false);
      } 
    }
    
    public ProfileCompactDays() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileCompactDays(), true) {
    }
    
  }
  
  /// <summary>
  /// Describes a period by its end day and end month plus its list of day groups; this wrapper
  /// stores no start date.
  /// </summary>
  public class ProfileCompactPeriod : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileCompactPeriod(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileCompactPeriod obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileCompactPeriod obj) {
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
    
    ~ProfileCompactPeriod() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileCompactPeriod(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    /// <summary>
    /// Day and month are plain ints with no range check. For example, end_month 13 reaches native
    /// code as 13.
    /// </summary>
    public int end_day {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_end_day_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_end_day_get(swigCPtr);
      } 
    }
    
    public int end_month {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_end_month_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_end_month_get(swigCPtr);
      } 
    }
    
    /// <summary>
    /// The day groups cross as one CompactProfileDaysVector pointer, and each read returns a new
    /// non-owning view.
    /// </summary>
    public ixrarix.std.CompactProfileDaysVector profile_days {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_profile_days_set(swigCPtr, ixrarix.std.CompactProfileDaysVector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileCompactPeriod_profile_days_get(swigCPtr);
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.CompactProfileDaysVector(cPtr, false);
      } 
    }
    
    public ProfileCompactPeriod() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileCompactPeriod(), true) {
    }
    
  }
  
  /// <summary>
  /// One on/off time slot: the hour and minute for switching on and off, plus an active flag.
  /// </summary>
  public class ProfileCompactTimes : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileCompactTimes(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileCompactTimes obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileCompactTimes obj) {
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
    
    ~ProfileCompactTimes() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileCompactTimes(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    /// <summary>
    /// Hours and minutes are not range-checked here, so values such as 25 or -1 pass through
    /// unchanged.
    /// </summary>
    public int hour_on {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_hour_on_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_hour_on_get(swigCPtr);
      } 
    }
    
    public int minute_on {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_minute_on_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_minute_on_get(swigCPtr);
      } 
    }
    
    public int hour_off {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_hour_off_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_hour_off_get(swigCPtr);
      } 
    }
    
    public int minute_off {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_minute_off_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_minute_off_get(swigCPtr);
      } 
    }
    
    /// <summary>
    /// The bool is handed to the P/Invoke declaration as is; no conversion happens in this wrapper.
    /// </summary>
    public bool active {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_active_set(swigCPtr, value);
      } 
      get {
        return mte_csharpPINVOKE.mte_profiles_ProfileCompactTimes_active_get(swigCPtr);
      } 
    }
    
    /// <summary>
    /// Allocates a new native time slot owned by this wrapper.
    /// </summary>
    public ProfileCompactTimes() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileCompactTimes(), true) {
    }
    
  }
  
  /// <summary>
  /// A daily profile carrying an id, a reference, units, a type and its vector of daily entries.
  /// </summary>
  public class ProfileDaily : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    internal ProfileDaily(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(ProfileDaily obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    internal static HandleRef swigRelease(ProfileDaily obj) {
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
    
    ~ProfileDaily() {
      Dispose(false);
    }
    
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            mte_csharpPINVOKE.delete_mte_profiles_ProfileDaily(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    public string id {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileDaily_id_set(swigCPtr, value);
        // Rethrows any error that the native id setter recorded during the call.
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_ProfileDaily_id_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    public string reference {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileDaily_reference_set(swigCPtr, value);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = mte_csharpPINVOKE.mte_profiles_ProfileDaily_reference_get(swigCPtr);
        if (mte_csharpPINVOKE.SWIGPendingException.Pending) throw mte_csharpPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
    
    /// <summary>
    /// units follows the same unchecked int-cast rule as type, with no pending-exception check.
    /// </summary>
    public UnitsType units {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileDaily_units_set(swigCPtr, (int)value);
      } 
      get {
        return (UnitsType)mte_csharpPINVOKE.mte_profiles_ProfileDaily_units_get(swigCPtr);
      } 
    }
    
    public ProfileType type {
      set {
        mte_csharpPINVOKE.mte_profiles_ProfileDaily_type_set(swigCPtr, (int)value);
      } 
      get {
        return (ProfileType)mte_csharpPINVOKE.mte_profiles_ProfileDaily_type_get(swigCPtr);
      } 
    }
    
    public ixrarix.std.DailyProfileEntryVector daily_values {
      set {
        // The entries cross as one DailyProfileEntryVector pointer. A null value sends a zero
        // pointer, and the ownership flag of value is unchanged.
        mte_csharpPINVOKE.mte_profiles_ProfileDaily_daily_values_set(swigCPtr, ixrarix.std.DailyProfileEntryVector.getCPtr(value));
      } 
      get {
        IntPtr cPtr = mte_csharpPINVOKE.mte_profiles_ProfileDaily_daily_values_get(swigCPtr);
        // Each read yields a fresh non-owning wrapper, or null when the native getter returns a
        // zero pointer.
        return (cPtr == IntPtr.Zero) ? null : new ixrarix.std.DailyProfileEntryVector(cPtr, false);
      } 
    }
    
    /// <summary>
    /// Allocates and owns a new native daily profile; it is freed on Dispose or finalization.
    /// </summary>
    public ProfileDaily() : this(mte_csharpPINVOKE.new_mte_profiles_ProfileDaily(), true) {
    }
    
  }
  
}
