using Torrinix.Actors.Devices;
using Torrinix.Graph.Requests;

namespace Torrinix.Graph;

/// <summary>
/// The DeviceTelemetry container of a <see cref="TorrinixGraphClient"/>; telemetry is stored in
/// the partition of its device id.
/// </summary>
public sealed class TelemetryContainer
{
    private readonly TorrinixGraphClient torrinixGraphClient;

    internal TelemetryContainer(TorrinixGraphClient torrinixGraphClient)
    {
        this.torrinixGraphClient = torrinixGraphClient;
    }

    /// <summary>
    /// Runs the query in the partition; without an allocator each result is read as the telemetry its type tag names.
    /// </summary>
    public Task<IEnumerable<T>> ExecuteQueryAsync<T>(IQuerySpec query, string partition, ResourceAllocator<T>? allocator = null, CancellationToken cancellationToken = default)
        where T : DeviceTelemetry
        => torrinixGraphClient.TorrinixGraph.ExecuteQueryAsync(GraphContainer.DeviceTelemetry, query, partition, allocator ?? (static e => (T)e.GetDeviceTelemetry()), cancellationToken);
}
