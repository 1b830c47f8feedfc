using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Graph.Responses;

namespace Torrinix.Providers;

/// <summary>
/// Represents an interface for a Selmelix activity log provider.
/// </summary>
public interface ISelmelixActivityLogProvider
{
	/// <summary>
	/// Adds an activity to the Selmelix activity log.
	/// </summary>
	Task<bool> AddActivityAsync(Uri endpoint, ISelmelixActivityLogData entity, CancellationToken cancellationToken = default);

    /// <summary>
    /// Updates an activity log with the specified log data.
    /// </summary>
    Task<bool> UpdateActivityAsync(Uri endpoint, ISelmelixActivityLogData entity, CancellationToken cancellationToken = default);

	/// <summary>
	/// Deletes an activity from the Selmelix activity log.
	/// </summary>
	Task<bool> DeleteActivityAsync(Uri endpoint, ISelmelixActivityLogData entity, CancellationToken cancellationToken = default);

	/// <summary>
	/// Deletes by storage keys, where the other overload takes the whole entity; the eTag is passed
	/// so the delete can be made conditional on the stored version.
	/// </summary>
	Task<bool> DeleteActivityAsync(Uri endpoint, string partitionKey, string rowKey, string eTag, CancellationToken cancellationToken = default);

	/// <summary>
	/// Retrieves the activities matching the specified filter from the Selmelix activity log.
	/// </summary>
	Task<PagedResult<ISelmelixActivityLogData>> GetActivitiesAsync(Uri endpoint, SelmelixActivityLogFilter activityLogFilter, CancellationToken cancellationToken = default);

    /// <summary>
    /// Retrieves an activity from the Selmelix activity log.
    /// </summary>
    Task<SelmelixActivityLogData> GetActivityAsync(Uri endpoint, string partitionKey, string rowKey, CancellationToken cancellationToken = default);
}
