/*
 * Event payload with an optional title and message, a severity and a RequiredInteraction flag.
 */
namespace Torrinix.AdminPortal.Services.Event.Models;

public class SnackbarMessage : IEvent
{
	public string? Message { get; set; }

	public bool RequiredInteraction { get; set; }

	public EventSeverity Severity { get; set; }

	public string? Title { get; set; }
}
