/*
 * Same shape as ErrorEvent: an optional exception plus DisplaySnack and SendToAppInsight flags.
 */
using System;

namespace Torrinix.AdminPortal.Services.Event.Models;

public class WarningEvent : IEvent
{
	public bool DisplaySnack { get; set; }

	public Exception? Ex { get; set; }

	public bool SendToAppInsight { get; set; }
}
