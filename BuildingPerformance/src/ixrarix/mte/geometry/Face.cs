/*
 * Declares the Face enumeration type in the geometry namespace.
 */
namespace ixrarix.mte.geometry {

/// <summary>
/// No named members are defined; any value comes from an integer cast.
/// </summary>
public enum Face {}

}
