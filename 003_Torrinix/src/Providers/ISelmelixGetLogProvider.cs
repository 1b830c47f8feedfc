namespace Torrinix.Providers;

/// <summary>
/// Represents an interface for a log provider that gets logs from a Selmelix device.
/// </summary>
public interface ISelmelixGetLogProvider
{
    /// <summary>
	/// Gets logs from a Selmelix device by the specified URL, start date, and end date.
	/// </summary>
	Task<byte[]> GetSelmelixLogsByUriAsync(Uri selmelixLogUrl, DateTimeOffset startDate, DateTimeOffset endDate, CancellationToken cancellationToken = default);
}
