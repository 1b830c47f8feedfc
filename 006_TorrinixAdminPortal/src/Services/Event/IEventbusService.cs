using Torrinix.AdminPortal.Services.Base;
using System.Collections.Concurrent;
using Torrinix.AdminPortal.Services.Event.Models;

namespace Torrinix.AdminPortal.Services.Event
{
    /// <summary>
    /// Singleton, so every subscription lives as long as the application and stays attached until
    /// the subscriber removes it.
    /// </summary>
    public interface IEventbusService : ISingletonService
    {
        /// <summary>
        /// Subscribers are matched on the type T that is published.
        /// </summary>
        void Publish<T>(T value) where T : IEvent;
        /// <summary>
        /// T must be a reference type implementing IEvent. Disposing the result removes the handler.
        /// </summary>
        IDisposable Subscribe<T>(EventHandler<T> handler) where T : class, IEvent;
    }
}
