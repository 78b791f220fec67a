/*
 * Status codes returned by the native conversion calls; zero means success.
 */
namespace Eltador.VRay.Material
{
   public enum ConvertResult
   {
      Success = 0,
      ErrorParams = 1,
      ErrorParsing = 2,
      ErrorConverting = 3
   };
}
