using Torrinix.Actors.HesApplications.Configurations;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// Represents a request to set the enrollment state of an application.
/// </summary>
/// <remarks>This interface defines the structure of a request used to change the enrollment state of an application
/// within the HES system. Implementations of this interface should provide the necessary enrollment state information
/// to facilitate the request.</remarks>
public interface IHesApplicationSetEnrollmentStateRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the enrollment state configuration.
    /// </summary>
    EnrollmentState EnrollmentState { get; }
}
