using System;
using System.Collections.Generic;

namespace Torrinix.Actors.CSIP;

/// <summary>
/// Defines the contract for a CSIP Aggregator definition.
/// </summary>
public interface ICSIPAggregatorDefinition : IVirtualActorDefinition
{
    /// <summary>
    /// Gets the certificate name.
    /// </summary>
    string CertificateName { get; }

    /// <summary>
    /// Gets the change feed from.
    /// </summary>
    DateTimeOffset? ChangeFeedFrom { get; }

    /// <summary>
    /// Gets the Hes application identifier.
    /// </summary>
    Guid? HesApplicationId { get; }

    /// <summary>
    /// Gets the DER server root certificate.
    /// </summary>
    string DerServerRootCertificate { get; }

    /// <summary>
    /// Gets the DER server endpoint.
    /// </summary>
    string Endpoint { get; }

    /// <summary>
    /// Gets a value indicating whether this instance is stopped.
    /// </summary>
    /// <value>
    /// <c>true</c> if this instance is stopped; otherwise, <c>false</c>.
    /// </value>
    bool? IsStopped { get; }

    /// <summary>
    /// Gets the poll rates.
    /// </summary>
    IReadOnlyList<IPollRate> PollRates { get; }
}
