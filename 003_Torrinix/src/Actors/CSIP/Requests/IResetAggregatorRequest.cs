/*
 * Graph-serializable request whose only payload is a single Guid identifier.
 */
using System;
using Torrinix.Graph;
namespace Torrinix.Actors.CSIP.Requests;

public interface IResetAggregatorRequest : IGraphSerializable
{
    Guid Id { get; }
}
