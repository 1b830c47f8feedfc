using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph.Responses;

namespace Torrinix.Providers;

/// <summary>
/// Represents an interface for a historical data provider for Selmelix events.
/// </summary>
public interface ISelmelixEventProvider
{
	/// <summary>
	/// Returns one page of events matching the filter; the paged result is used to continue across
	/// pages.
	/// </summary>
	Task<PagedResult<IEventData>> GetEventsAsync(Uri endpoint, EventFilter eventFilter, CancellationToken cancellationToken = default);
}
