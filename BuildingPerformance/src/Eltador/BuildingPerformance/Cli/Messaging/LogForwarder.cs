using System.Text.RegularExpressions;
using Eltador.BuildingPerformance.Extensions;
using ixrarix.mte.logging;

namespace Eltador.BuildingPerformance.Cli.Messaging;

internal partial class LogForwarder : ILogAppender
{
	/// <summary>
	/// Filtered messages are dropped entirely; everything else goes to the parent at the mapped log
	/// level.
	/// </summary>
	public override void write(Severity severity, string message)
	{
		// These can be very verbose when using thousands of occupants.
		if (severity == Severity.Info && GetProgressMessageRegex().IsMatch(message))
			return;

		// Starting with Apache 1.93, there are some bogus warnings about BRIK08 and BRIK10 missing emissivity values,
		// because MtProject.make requires data for all layers in the list, even if the model doesn't include those
		// layers. We don't know whether the user intended to exclude the affected layers from their model, or whether
		// they just forgot to assign a material. Either way, excluding the layer doesn't affect the accuracy of the
		// results, so we can safely ignore these warnings.
		//
		// In addition, many of the building materials are flagged as not valid every time a model is run. This happens
		// when using the default network builder, which only attempts to initialize an MtProject instance with layers
		// defined in pr1_light_mass_ne.edg. This file is probably outdated, but excluding the non-LIGHTTRAN layer data
		// doesn't actually change the results in any of the CBECC-Com test models we've run.
		if (severity == Severity.Warning
		    && message.StartsWith("Data for ")
		    && message.EndsWith("is flagged as not valid"))
			return;

		// Calls from inside MTE are sent through the same IpcSender as progress and results.
		MteCli.Ipc.SendLog(severity.ToLogLevel(), message);
	}

	/// <summary>
	/// Matches a leading percent tag such as "[ 12.5%]" or "[100.0%]".
	/// </summary>
	[GeneratedRegex(@"^\[\s*\d+\.\d+%\]")]
	private static partial Regex GetProgressMessageRegex();
}
