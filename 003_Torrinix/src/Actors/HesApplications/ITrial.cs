using System.Text.Json.Serialization;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;
/// <summary>
/// Represents a trial configuration, defining the number of periods and the period type for trial management or scheduling
/// scenarios.
/// </summary>
/// <remarks>This interface extends IGraphSerializable, allowing trials to be represented and serialized as part
/// of a larger object graph. It is typically used to model scheduling, subscription, or experiment periods where both
/// the quantity and duration unit need to be specified.</remarks>
public interface ITrial : IGraphSerializable
{
    /// <summary>
    /// Gets the number of items associated with the object.
    /// </summary>
    int? Number { get; }

    /// <summary>
    /// Gets the period associated with the current schedule or entry.
    /// </summary>
    Periods? Period { get; }
}
