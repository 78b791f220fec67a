/*
 * Declares the Solid enumeration type in the geometry namespace.
 */
namespace ixrarix.mte.geometry {

/// <summary>
/// Defines no named values, so the default is zero and others come from casts.
/// </summary>
public enum Solid {}

}
