using Torrinix.AdminPortal.Services.Base;
using Torrinix.AdminPortal.Services.Event.Models;
using System;
using System.Collections.Generic;

namespace Torrinix.AdminPortal.Services.Event;

internal class EventbusService : IEventbusService, ISingletonService
{
	public void Publish<T>(T value) where T : IEvent
	{
		var eventType = value.GetType();

		// Dispatch uses the runtime type of the value, and handlers are invoked with a null
		// sender.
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

	public void Subscribe<T>(EventHandler<T> handler) where T : class, IEvent
	{
		var eventType = typeof(T);

		lock (handlers)
		{
			if (!handlers.TryGetValue(eventType, out var _))
			{
				handlers[eventType] = new EventHandler<object>((sender, evt) => handler(sender, evt as T));
			}
			else
			{
				// Each subscription adds another handler, so subscribing twice runs the callback twice
				// per publish; nothing here unsubscribes.
				handlers[eventType] += new EventHandler<object>((sender, evt) => handler(sender, evt as T));
			}
		}
	}

	/// <summary>
	/// One multicast delegate per exact event type; publishing a derived type does not reach
	/// subscribers of its base type.
	/// </summary>
	readonly Dictionary<Type, EventHandler<object>> handlers = new();
}
