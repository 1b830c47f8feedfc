using Azure;
using Azure.Data.Tables;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Common.Services.SelmelixEvents.Tables;

/// <summary>
/// NotifyEvent table entity.
/// </summary>
public class NotifyEventTableEntity : ITableEntity
{
    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyEventTableEntity"/> class.
    /// </summary>
    public NotifyEventTableEntity()
    {
        // The table client calls this parameterless constructor when it reads rows back, and then
        // fills in the properties from the stored columns. The three strings set here start as
        // empty rather than null. The other string properties stay null until they are assigned.
        ActualValue = string.Empty;
        PartitionKey = string.Empty;
        RowKey = string.Empty;
    }


    /// <summary>
    /// Initializes a new instance of the <see cref="NotifyEventTableEntity"/> class.
    /// </summary>
    /// <param name="partitionKey">The <see cref="ITableEntity.PartitionKey" />.</param>
    /// <param name="rowKey">The <see cref="ITableEntity.RowKey" />.</param>
    /// <param name="timestamp">The <see cref="ITableEntity.Timestamp" />.</param>
    /// <param name="eTag">The <see cref="ITableEntity.ETag" />.</param>
    /// <param name="actualValue">The <see cref="ActualValue" />.</param>
    /// <param name="cause">The <see cref="Cause" />.</param>
    /// <param name="cleared">The <see cref="Cleared" />.</param>
    /// <param name="componentEvseId">The <see cref="ComponentEvseId" />.</param>
    /// <param name="componentInstance">The <see cref="ComponentInstance" />.</param>
    /// <param name="componentName">The <see cref="ComponentName" />.</param>
    /// <param name="eventDataTimestamp">The <see cref="EventDataTimestamp" />.</param>
    /// <param name="eventId">The <see cref="EventId" />.</param>
    /// <param name="techCode">The <see cref="TechCode" />.</param>
    /// <param name="trigger">The <see cref="Trigger" />.</param>
    /// <param name="variableName">The <see cref="VariableName" />.</param>
    public NotifyEventTableEntity(string partitionKey
        , string rowKey
        , DateTimeOffset? timestamp
        , ETag eTag
        , string actualValue
        , string cause
        , bool? cleared
        , long? componentEvseId
        , string componentInstance
        , string componentName
        , DateTimeOffset? eventDataTimestamp
        , long eventId
        , string techCode
        , EventTrigger? trigger
        , string variableName)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        // The table service keeps Timestamp itself and overwrites it on every write, so the value
        // passed in here is not what gets stored.
        Timestamp = timestamp;
        // The ETag passed in here is the one conditional updates and deletes compare against. A
        // stale value makes those calls fail rather than overwrite newer data.
        ETag = eTag;
        ActualValue = actualValue;
        Cause = cause;
        Cleared = cleared;
        ComponentEvseId = componentEvseId;
        ComponentInstance = componentInstance;
        ComponentName = componentName;
        EventDataTimestamp = eventDataTimestamp;
        EventId = eventId;
        TechCode = techCode;
        Trigger = trigger;
        VariableName = variableName;
    }


    public string ActualValue { get; set; }
    public string Cause { get; set; }
    public bool? Cleared { get; set; }
    public long? ComponentEvseId { get; set; }
    public string ComponentInstance { get; set; }
    public string ComponentName { get; set; }
    public ETag ETag { get; set; }
    /// <summary>
    /// This is the time the device reported for the event. It is separate from Timestamp, which
    /// only records when the row was last written.
    /// </summary>
    public DateTimeOffset? EventDataTimestamp { get; set; }
    public long EventId { get; set; }
    /// <summary>
    /// PartitionKey and RowKey together identify the row, so saving a second event with the same
    /// pair targets the same row.
    /// </summary>
    public string PartitionKey { get; set; }
    public string RowKey { get; set; }
    public string TechCode { get; set; }
    public DateTimeOffset? Timestamp { get; set; }
    public EventTrigger? Trigger { get; set; }
    public string VariableName { get; set; }
}
