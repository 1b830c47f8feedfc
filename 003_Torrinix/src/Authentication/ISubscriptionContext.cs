/*
 * Subscription details: the actor id and whether the subscription is rewindable.
 */
using Torrinix.Graph;
using System;

namespace Torrinix.Authentication;

public interface ISubscriptionContext : IGraphSerializable
{
	Guid ActorId { get; }

	bool IsRewindable { get; }
}
