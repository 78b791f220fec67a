/*
 * Declares a protobuf enum with four visibility values; each member carries its original proto
 * name, which protobuf reflection and JSON formatting use instead of the C# name.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Content.V1Beta2 {

  #region Enums
  public enum VisibilityOption {
    /// <summary>
    /// Zero is the proto3 default, so an unset field reads as Invalid.
    /// </summary>
    [pbr::OriginalName("VISIBILITY_OPTION_INVALID")] Invalid = 0,
    [pbr::OriginalName("VISIBILITY_OPTION_INVISIBLE")] Invisible = 1,
    [pbr::OriginalName("VISIBILITY_OPTION_VISIBLE")] Visible = 2,
    [pbr::OriginalName("VISIBILITY_OPTION_BOTH")] Both = 3,
  }

  #endregion

}

#endregion Designer generated code
