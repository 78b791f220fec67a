/*
 * Reply shape for the AI limits call: the enhancer section holds the minimum and maximum image
 * resolution.
 */
namespace Chaos.CloudIntegration.Adapter.Dto;

public record AiLimitsResponse(AiEnhancerLimitsResponse Enhancer);

public record AiEnhancerLimitsResponse(int MinImageResolution, int MaxImageResolution);
