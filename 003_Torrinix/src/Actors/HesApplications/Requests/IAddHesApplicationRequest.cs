using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// Defines a request to add a new HES application to the system.
/// </summary>
/// <remarks>This interface is used to encapsulate the data required to create a new HES application. Implementations
/// should provide valid application details to ensure successful processing by the system.</remarks>
public interface IAddHesApplicationRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the HES application associated with this instance.
    /// </summary>
    IHesApplication HesApplication { get; }
}
