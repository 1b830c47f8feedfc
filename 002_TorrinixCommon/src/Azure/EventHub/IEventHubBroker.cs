/*
 * Publishing contract: one overload takes device-keyed JSON string lists, as
 * EventHubTelemetryHelper builds them, the other a single value.
 */
namespace Torrinix.Common.Azure.EventHub
{
    public interface IEventHubBroker
    {
        Task PublishDataAsync(Dictionary<string, List<string>> values, string eventHubName, CancellationToken cancellationToken = default);

        Task PublishDataAsync<T>(T value, string eventHubName, CancellationToken cancellationToken = default);
    }
}
