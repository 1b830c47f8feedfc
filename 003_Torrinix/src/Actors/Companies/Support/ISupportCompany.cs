/*
 * Support company vertex contract: a virtual actor exposing a nullable creation date, default flag
 * and configuration.
 */
using Torrinix.Actors.Configuration;

namespace Torrinix.Actors.Companies.Support;

/// <summary>
/// A support company vertex.
/// </summary>
[AddTypeDiscriminator]
public interface ISupportCompany : IVirtualActor
{
    long? CreationDate { get; }

    bool? IsDefault { get; }

    IComponentConfiguration? Configuration { get; }
}
