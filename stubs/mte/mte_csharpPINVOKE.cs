// Stands in for the native building-energy engine "MTE": the P/Invoke entry points whose out
// arguments the engine stand-in fills, written by hand (swig-pinvoke --skip-declared leaves them out
// of mte_csharpPINVOKE.g.cs).
#nullable disable
using System.Runtime.InteropServices;

namespace ixrarix {

internal static partial class mte_csharpPINVOKE {
  public static bool get_uvalue__SWIG_0(HandleRef jarg1, HandleRef jarg2, out double jarg3, int jarg4) {
    jarg3 = MteEngine.Call<double>("get_uvalue__SWIG_0", jarg1, jarg2, jarg4);
    return true;
  }
}

}
