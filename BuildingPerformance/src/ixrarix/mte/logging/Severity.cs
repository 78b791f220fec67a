/*
 * Numbers log severities so that, after None 0, a higher number means a less severe message, up to
 * Verbose 6.
 */
namespace ixrarix.mte.logging
{
  public enum Severity
  {
    None,
    Fatal,
    Error,
    Warning,
    Info,
    Debug,
    Verbose
  };
}
