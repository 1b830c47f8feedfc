namespace Torrinix.AdminPortal.Services.Event.Models;

/// <summary>
/// Marker of the messages carried by the event bus (IEventbusService).
/// </summary>
public interface IEvent
{
}
