/*
 * Contract for detecting, launching and license-checking Envision, consumed through dependency
 * injection.
 */
namespace Chaos.Envision.Services;

public interface IEnvisionIntegrationService
{
	bool IsEnvisionInstalled();
	void StartEnvision(string scenePath = "");
	bool HasCurrentlyEngagedLicenseAccessToEnvision();
}
