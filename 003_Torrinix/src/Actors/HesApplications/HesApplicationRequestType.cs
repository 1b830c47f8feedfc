/*
 * Request kinds. Each request interface binds to one through ApplicationRequestType, and
 * IHesApplicationRequest.Type uses it as the discriminator.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum HesApplicationRequestType
{
	EchoRequest,
	ControlRequest,
	/// <summary>
	/// This name also exists as a response kind.
	/// </summary>
	ControlStatusChanged,
	GetControlsRequest,
	HeartbeatRequest,
	CleanControlDataRequest,
	ControlEarningsUpdateRequest,
	HesApplicationGetControlSummaryRequest,
	HesApplicationListControlSummaryRequest,
}
