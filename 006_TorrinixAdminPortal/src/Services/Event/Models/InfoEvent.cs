/*
 * Event payload carrying an optional message and a SendToAppInsights flag.
 */
namespace Torrinix.AdminPortal.Services.Event.Models;

public class InfoEvent: IEvent
{
	public string? Message { get; set; }

	public bool SendToAppInsights { get; set; }
}
