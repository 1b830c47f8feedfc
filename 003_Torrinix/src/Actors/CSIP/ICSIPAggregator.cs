/*
 * Read-only view of a CSIP aggregator actor's settings; every member except CertificateName is
 * nullable, so callers must handle unset values.
 */
namespace Torrinix.Actors.CSIP;

/// <summary>
/// A CSIP aggregator vertex.
/// </summary>
public interface ICSIPAggregator : IVirtualActor
{
    string CertificateName { get; }

    DateTimeOffset? ChangeFeedFrom { get; }

    string? DerServerRootCertificate { get; }

    string? Endpoint { get; }

    Guid? HesApplicationId { get; }

    bool? IsStopped { get; }

    IReadOnlyList<IPollRate>? PollRates { get; }
}
