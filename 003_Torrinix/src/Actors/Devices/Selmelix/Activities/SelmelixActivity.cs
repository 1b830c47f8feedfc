using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.Devices.Selmelix.Activities;

/// <summary>
/// Note is the only category, so every log takes this value, including the default.
/// </summary>
[JsonStringEnum(JsonStringEnumFormat.CamelCase)]
public enum SelmelixActivityLogCategory
{
    Note
}

/// <summary>
/// Defines the properties that identify an instance of an <see cref="ISelmelixActivityLog"/>
/// resource.
/// </summary>
public interface ISelmelixActivityLogAddRequest : IGraphSerializable
{
    /// <summary>
    /// The logical, human-readable name of this resource, unique within its
    /// containing namespace.
    /// </summary>
    string Name { get; }

}

/// <summary>
/// Represents the Scheme Log.
/// </summary>
public interface ISelmelixActivityLogData : IGraphSerializable
{
    /// <summary>
    /// The list of attachments.
    /// </summary>
    IReadOnlyList<string> AttachmentList { get; }

    /// <summary>
    /// The name of the user who created the log.
    /// </summary>
    string CreatedBy { get; }

    /// <summary>
    /// The id of the user who created the log.
    /// </summary>
    string CreatedById { get; }

    /// <summary>
    /// The timestamp when this log was created.
    /// </summary>
    string CreatedOn { get; }

    /// <summary>
    /// The category of the log.
    /// </summary>
    SelmelixActivityLogCategory SelmelixActivityLogCategory { get; }

    /// <summary>
    /// The description for the log record.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// The title for the log record.
    /// </summary>
    string Title { get; }
}

/// <summary>
/// Defines the properties that identify an instance of an <see cref="ISelmelixActivityLog"/>
/// resource.
/// </summary>
public interface ISelmelixActivityLogDeleteRequest : IGraphSerializable
{
    /// <summary>
    /// The logical, human-readable name of this resource, unique within its
    /// containing namespace.
    /// </summary>
    string Name { get; }
}

// Encapsulates data contained in an <see cref="ISelmelixActivityLog"/> resource for client-side consumption.
public interface ISelmelixActivityLogGetRequest : IGraphSerializable
{
    /// <summary>
    /// The logical, human-readable name of this resource, unique within its
    /// containing namespace.
    /// </summary>
    string Name { get; }
}

/// <summary>
/// Identifies the log to fetch by Name alone, the same shape as the activity log get request.
/// </summary>
public interface ISelmelixGetLogRequest : IGraphSerializable
{
    /// <summary>
    /// The logical, human-readable name of this resource, unique within its
    /// containing namespace.
    /// </summary>
    string Name { get; }
}

/// <summary>
/// A storage key pair; PartitionKey and RowKey together must be unique for each entity.
/// </summary>
public interface IFilterBase
{
    /// <summary>
    /// Closely related to a database table in that it serves as the unique identifier 
    /// for a specific dataset. The partitionKey value is used to distribute data across 
    /// multiple servers or nodes in a distributed database system.
    /// Both the tenancy and installation ids should be in this key.
    /// </summary>
    string PartitionKey { get; }

    /// <summary>
    /// Uniquely identifies a data entity and is not an optional field.
    /// The rowKey value combined with the partitionKey value uniquely identify an entity in the data store.
    /// </summary>
    string RowKey { get; }
}
