using Azure;
using Azure.Data.Tables;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.Common.Services.ControlStatus.Tables;

/// <summary>
/// Represents a control status entity for Azure Table Storage.
/// </summary>
public class ControlStatusTableEntity : ITableEntity
{
    /// <summary>
    /// Initializes a new instance of the <see cref="ControlStatusTableEntity"/> class.
    /// </summary>
    public ControlStatusTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        ControlId = string.Empty;
        ControlTypes = string.Empty;
        Data = string.Empty;
        DataType = string.Empty;
        Status = string.Empty;
        // ETag.All is the wildcard, so writes made with a default-constructed entity ignore
        // concurrency.
        ETag = ETag.All;
        Timestamp = DateTime.UtcNow;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ControlStatusTableEntity"/> class with the specified parameters.
    /// </summary>
    /// <param name="controlId">The ID of the control.</param>
    /// <param name="controlTypes">The types of control.</param>
    /// <param name="dataType">The data type of the control payload.</param>
    /// <param name="data">The data associated with the control.</param>
    /// <param name="status">The status of the control.</param>
    /// <param name="timestamp">The timestamp for entity.</param>
    /// <param name="eTag">The Azure Table ETag associated with the entity.</param>
    public ControlStatusTableEntity(string controlId, string controlTypes, string dataType, string data, string status, DateTimeOffset timestamp, ETag eTag = default)
    {
        // Every control status row shares the single partition "Control", which the provider's
        // queries filter on.
        PartitionKey = "Control";
        // The row key is the current Unix time in milliseconds (for example 1700000000000), not
        // the timestamp argument. Two writes in the same millisecond get the same key, and the
        // later one overwrites the earlier through AddOrUpdate.
        RowKey = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString();
        ControlId = controlId;
        ControlTypes = controlTypes;
        DataType = dataType;
        Data = data;
        Status = status;
        ETag = eTag;
        Timestamp = timestamp;
    }

    /// <summary>
    /// Gets or sets the control id.
    /// </summary>
    public string ControlId { get; set; }

    /// <summary>
    /// Gets or sets the control request type for the message.
    /// </summary>
    public ControlRequestType? ControlRequestType { get; set; }

    /// <summary>
    /// Gets or sets the control types as a JSON array of names.
    /// </summary>
    public string ControlTypes { get; set; }

    /// <summary>
    /// Gets or sets the data (json) of the control.
    /// </summary>
    public string Data { get; set; }

    /// <summary>
    /// Gets or sets the data type of the control payload, ie. Control, ControlStatus.
    /// </summary>
    public string DataType { get; set; }

    /// <summary>
    /// Gets or sets the Azure Table ETag associated with the entity.
    /// </summary>
    public ETag ETag { get; set; }

    /// <summary>
    /// Gets or sets the partition key.
    /// </summary>
    public string PartitionKey { get; set; }

    /// <summary>
    /// Gets or sets the row key.
    /// </summary>
    public string RowKey { get; set; }

    /// <summary>
    /// Gets or sets the status of control.
    /// </summary>
    public string Status { get; set; }

    /// <summary>
    /// Gets or sets the Azure Table timestamp associated with the entity.
    /// </summary>
    public DateTimeOffset? Timestamp { get; set; }
}
