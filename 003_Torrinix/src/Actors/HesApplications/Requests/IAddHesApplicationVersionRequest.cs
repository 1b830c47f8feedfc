using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// Request to add a new version of an application to the HES Application catalog.
/// </summary>
/// <remarks>This interface defines the structure of a request used to add a new version of an application
/// in the HES Application catalog. Implementations of this interface should provide the necessary details about the
/// application version being added.</remarks>
public interface IAddHesApplicationVersionRequest : IGraphSerializable
{
    /// <summary>
    /// The application version to be added to the catalogue.
    /// </summary>
    IHesApplicationVersion HesApplicationVersion { get; }
}
