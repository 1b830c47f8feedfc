using Torrinix.Graph;

namespace Torrinix.Providers.HistoricalData.Models;

/// <summary>
/// Represents a messaging model that encapsulates various aspects of a message, including its identification,
/// content, and metadata.
/// </summary>
public interface IMessageModel : IGraphSerializable
{
    /// <summary>
    /// Gets the error details associated with the message, if any errors occurred during processing or delivery.
    /// </summary>
    string Error { get; }

    /// <summary>
    /// Gets the request details or content that was used to initiate the message.
    /// </summary>
    string Request { get; }

    /// <summary>
    /// Gets the result or response returned from the message, typically containing the outcome of an operation.
    /// </summary>
    string Result { get; }

    /// <summary>
    /// Gets the timestamp indicating when the message was created or processed.
    /// </summary>
    DateTimeOffset Timestamp { get; }

    /// <summary>
    /// Gets the type or classification of the message, which can be used to distinguish between different message
    /// formats or purposes.
    /// </summary>
    string Type { get; }

    /// <summary>
    /// Gets the unique identifier for the message instance.
    /// </summary>
    string Uid { get; }
}
