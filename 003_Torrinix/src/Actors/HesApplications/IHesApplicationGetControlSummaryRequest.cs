/*
 * Requests one control's summary by ControlId under the HesApplicationGetControlSummaryRequest
 * kind.
 */
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.HesApplications;

[ApplicationRequestType(HesApplicationRequestType.HesApplicationGetControlSummaryRequest)]
public interface IHesApplicationGetControlSummaryRequest : IHesApplicationRequest
{
    /// <summary>
    /// It has no JsonPropertyName, unlike the "data" payloads of sibling requests.
    /// </summary>
    string ControlId { get; }
}
