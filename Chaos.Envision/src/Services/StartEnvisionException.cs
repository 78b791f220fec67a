/*
 * Thrown by StartEnvision, with every message prefixed by a fixed sentence and the given reason
 * appended.
 */
using System;

namespace Chaos.Envision.Services;

public class StartEnvisionException : Exception
{
	public StartEnvisionException(string reason)
		: base("Chaos Envision could not be started. Reason: " + reason)
	{
	}
	
	public StartEnvisionException(string reason, Exception innerException)
		: base("Chaos Envision could not be started. Reason: " + reason, innerException)
	{
	}
}
