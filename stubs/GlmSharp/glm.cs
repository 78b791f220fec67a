// Stands in for the GlmSharp library: the static glm functions the callers use.
namespace GlmSharp;

public static class glm
{
    public static dvec3 Min(dvec3 a, dvec3 b) => dvec3.Min(a, b);
    public static dvec3 Max(dvec3 a, dvec3 b) => dvec3.Max(a, b);
}
