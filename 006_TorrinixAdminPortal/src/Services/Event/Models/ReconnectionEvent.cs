/*
 * Event payload carrying only an optional message for subscribers to read.
 */
namespace Torrinix.AdminPortal.Services.Event.Models;

public class ReconnectionEvent : IEvent
{
	public string? Message { get; set; }
}
