/*
 * Event carrying no data, so subscribers react only to its type being published.
 */
namespace Torrinix.AdminPortal.Services.Event.Models;

public class FilterChangedEvent: IEvent
{
}
