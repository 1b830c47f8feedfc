/*
 * Delivers events in-process by type. Subscribe wraps each typed handler in an object relay and
 * chains it onto one multicast delegate per type, and disposing the returned Subscription removes
 * that relay. Publish reads the delegate under the lock and invokes it outside the lock, with a
 * null sender.
 */
using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.Event.Models;
using System;
using System.Collections.Generic;

namespace Torrinix.AdminPortal.Services.Event;

internal class EventbusService : IEventbusService, ISingletonService
{
	public void Publish<T>(T value) where T : IEvent
	{
		// Keyed by the runtime type, so handlers subscribed to a base type or interface are not
		// reached.
		var eventType = value.GetType();

		EventHandler<object> source;
		lock (handlers)
		{
			handlers.TryGetValue(eventType, out source);
		}
		if (source != null)
		{
			source.Invoke(null, value);
		}
	}

	public IDisposable Subscribe<T>(EventHandler<T> handler) where T : class, IEvent
	{
		var eventType = typeof(T);
		var relay = new EventHandler<object>((sender, evt) => handler(sender, evt as T));

		lock (handlers)
		{
			if (!handlers.TryGetValue(eventType, out var _))
			{
				handlers[eventType] = relay;
			}
			else
			{
				// Each subscription adds another handler, so subscribing twice runs the callback twice
				// per publish, until the subscriber disposes what Subscribe returned.
				handlers[eventType] += relay;
			}
		}
		return new Subscription(() => { lock (handlers) { handlers[eventType] -= relay; } });
	}

	private sealed class Subscription(Action unsubscribe) : IDisposable
	{
		public void Dispose() => unsubscribe();
	}

	readonly Dictionary<Type, EventHandler<object>> handlers = new();
}
