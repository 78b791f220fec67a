/*
 * Declares the Key enumeration, used only as a type.
 */
namespace ixrarix.mte {

/// <summary>
/// Has no named members, so values exist only through casts from integers.
/// </summary>
public enum Key {}

}
