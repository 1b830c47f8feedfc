using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;

/// <summary>
/// Represents a request for an HES application, defining the installation context and request type.
/// </summary>
/// <remarks>This interface is typically used to model requests that are routed to specific HES application
/// handlers based on the request type. It extends IGraphSerializable for compatibility with serialization frameworks
/// that require type discrimination. Implementations must provide the installation identifier and the specific request
/// type.</remarks>
[GenerateClass(IsAbstract = true, DiscriminatorField = nameof(Type), DiscriminatorAttribute = typeof(ApplicationRequestTypeAttribute))]
public interface IHesApplicationRequest : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier for the installation associated with this instance.
    /// </summary>
    Guid InstallationId { get; }

    /// <summary>
    /// Gets the type of HES application request associated with this instance.
    /// </summary>
    HesApplicationRequestType Type { get; }
}
