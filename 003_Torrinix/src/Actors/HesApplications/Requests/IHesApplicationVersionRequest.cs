using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications.Requests;

/// <summary>
/// Defines a request to create or update an application version within the Home Energy System (HES) platform.
/// </summary>
/// <remarks>This interface is used to encapsulate the information required to add or modify application
/// versions in the HES system. It inherits from IGraphSerializable, allowing for serialization in various
/// formats.</remarks>
public interface IHesApplicationVersionRequest : IGraphSerializable
{
    /// <summary>
    /// The application version to be created or updated.
    /// </summary>
    IHesApplicationVersion HesApplicationVersion { get; }
}
