/*
 * Graph-serializable report of updated and not-updated device counts, plus processing time in
 * milliseconds.
 */
using Torrinix.Graph;

namespace Torrinix.Actors.Companies.Support.Requests;

public interface ISupportCompanyDevicesUpdatedRequest : IGraphSerializable
{
    int NumberOfDevicesNotUpdated { get; }
    int NumberOfDevicesUpdated { get; }
    long RequestProcessedInMilliseconds { get; }
}
