using System.Text.Json.Serialization;
using Torrinix.CodeGeneration;
using Torrinix.Graph;

namespace Torrinix.Actors.HesApplications;
/// <summary>
/// Provides the response schema for the HES Application microservice.
/// </summary>
[GenerateClass(IsAbstract = true, DiscriminatorField = nameof(Type), DiscriminatorAttribute = typeof(ApplicationResponseTypeAttribute))]
public interface IHesApplicationResponse : IGraphSerializable
{
    /// <summary>
    /// Gets the unique identifier of the installation of a HES application.
    /// </summary>
    /// <remarks>The installation identifier can be used to track the installation instance in the
    /// HES Application microservice.</remarks>
    Guid InstallationId { get; }

    /// <summary>
    /// Gets the type of response associated with the HES application.
    /// </summary>
    HesApplicationResponseType Type { get; }
}
