/*
 * Replies to a get-control-summary request with the full control. Control is nullable, while the
 * list response holds non-null items.
 */
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.CodeGeneration;
namespace Torrinix.Actors.HesApplications;

[ApplicationResponseType(HesApplicationResponseType.HesApplicationGetControlSummaryResponse)]
public interface IHesApplicationGetControlSummaryResponse : IHesApplicationResponse
{
    IControl? Control { get; }
}
