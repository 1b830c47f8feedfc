/*
 * Response kinds. Response interfaces bind to them through ApplicationResponseType, and
 * IHesApplicationResponse.Type uses them as the discriminator.
 */
using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[JsonStringEnum(JsonStringEnumFormat.HyphenatedKebabCase)]
public enum HesApplicationResponseType
{
	EchoResponse,
	ControlResponse,
	ControlStatusChanged,
	GetControlsResponse,
    HeartbeatResponse,
    HesApplicationGetControlSummaryResponse,
    HesApplicationListControlSummaryResponse,
}
