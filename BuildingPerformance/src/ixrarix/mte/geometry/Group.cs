/*
 * Declares the Group enumeration type in the geometry namespace.
 */
namespace ixrarix.mte.geometry {

/// <summary>
/// Empty enumeration: instances can only be made by casting integers.
/// </summary>
public enum Group {}

}
