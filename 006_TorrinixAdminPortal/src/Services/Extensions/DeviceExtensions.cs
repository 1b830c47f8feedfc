/*
 * Classifies device, charging and firmware states for display and filtering. Each status group is
 * a static array. Most groups also have a string array built from the enum names, so values that
 * arrive as strings are tested the same way. The Is* methods are membership checks against those
 * arrays. Other methods map states to icons and colours, turn restriction values into kilowatt
 * strings, and classify exceptions as connection problems by their type and message text.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Graph;
using Torrinix.AdminPortal.Utils.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.WebSockets;

namespace Torrinix.AdminPortal.Services.Extensions;

public static class DeviceExtensions
{
	public static readonly EvChargingState[] ChargingAndDischarging = new[]
	{
		EvChargingState.Charging,
		EvChargingState.Discharging
	};

	public static readonly FirmwareStatus[] CompletedStatus = new[]
	{
		FirmwareStatus.Installed,
		FirmwareStatus.ProcessFailed,
		FirmwareStatus.BootloaderUpToDate,
		FirmwareStatus.Accepted
	};
	/// <summary>
	/// Written out by hand rather than derived from CompletedStatus, so both arrays must be edited
	/// together.
	/// </summary>
	public static readonly string[] CompletedStatusStrings = new[]
	{
		FirmwareStatus.Installed.ToString(),
		FirmwareStatus.ProcessFailed.ToString(),
		FirmwareStatus.BootloaderUpToDate.ToString(),
		FirmwareStatus.Accepted.ToString()
	};

	public static readonly ChargingState[] DisconnectedStatus = new ChargingState[]
	{
		ChargingState.Free,
		ChargingState.Booting,
		ChargingState.Unavailable,
		ChargingState.Unknown
	};
	/// <summary>
	/// Off, offline and online groups each have a string twin built with ToString, which the string
	/// overloads match exactly and case-sensitively.
	/// </summary>
	public static readonly DeviceStatus[] OffStatus = new[] { DeviceStatus.Decommissioned, DeviceStatus.SetUp };
	public static readonly string[] OffStatusStrings = OffStatus.Select(status => status.ToString()).ToArray();

	public static readonly DeviceStatus[] OfflineStatus = new[] { DeviceStatus.OfflineUnknown, DeviceStatus.OfflineError, DeviceStatus.MissingTelemetry };
	public static readonly string[] OfflineStatusStrings = OfflineStatus.Select(status => status.ToString()).ToArray();

	public static readonly DeviceStatus[] OnlineHealthyStatus = new[] { DeviceStatus.OnlineHealthy };
	public static readonly string[] OnlineHealthyStatusStrings = OnlineHealthyStatus.Select(status => status.ToString()).ToArray();
	/// <summary>
	/// OnlineStatus adds OnlineError to the healthy state, so IsOnline is true for a device that
	/// reports errors.
	/// </summary>
	public static readonly DeviceStatus[] OnlineStatus = new[] { DeviceStatus.OnlineHealthy, DeviceStatus.OnlineError };
	public static readonly string[] OnlineStatusStrings = OnlineStatus.Select(status => status.ToString()).ToArray();
	public static readonly ChargingState[] PhaseOnStatus = new[] { ChargingState.WaitingForDemand, ChargingState.WaitingForChargingAvailability, ChargingState.TransmittingPower };

	public static readonly FirmwareStatus[] ProcessingStatuses = new[] { FirmwareStatus.Downloading, FirmwareStatus.Downloaded, FirmwareStatus.Installing };
	/// <summary>
	/// PhaseOnStatus plus ChargingPaused: a paused session counts as on for IsSessionOn but not for
	/// IsEvPhaseOn.
	/// </summary>
	public static readonly ChargingState[] SessionOnStatus = new[] { ChargingState.WaitingForDemand, ChargingState.WaitingForChargingAvailability, ChargingState.TransmittingPower, ChargingState.ChargingPaused };

	/// <summary>
	/// Substrings looked for in exception messages, compared ignoring case.
	/// </summary>
	private const string Connect = "connect";
	private const string Forbidden = "forbidden";
	private const string Twin = "Twin";
	private const string Websocket = "socket";

	/// <summary>
	/// Returns a down arrow for HemsControlled, an up arrow for either override state, and empty
	/// otherwise, including for null. The trailing space lets callers put the arrow directly before
	/// a label.
	/// </summary>
	public static string ArrowIcon(this ChargingState? state) =>
		state is ChargingState.HemsControlled ? "▼ " : state is ChargingState.HemsOverridden or ChargingState.OtherEvseOverridden ? "▲ " : string.Empty;

	/// <summary>
	/// Casts to nullable so both overloads share one mapping.
	/// </summary>
	public static string ArrowIcon(this ChargingState state) => ((ChargingState?)state).ArrowIcon();

	public static string Color(this DeviceStatus status)
	{
		// Unlisted states such as SetUp and MissingTelemetry fall through to grey.
		return status switch
		{
			DeviceStatus.OnlineHealthy => "green",
			DeviceStatus.OnlineError => "blue",
			DeviceStatus.OfflineError => "yellow",
			DeviceStatus.OfflineUnknown => "orange",
			DeviceStatus.Decommissioned => "lightgrey",
			_ => "grey"
		};
	}

	public static string GetControlValue(this IReadOnlyList<IParameter>? restrictions)
	{
		// Takes the first restriction with any non-empty value, whatever its type. If that value
		// does not parse as a number, the result is empty even when a later one would parse.
		var restriction = restrictions?.FirstOrDefault(r => !string.IsNullOrEmpty(r.Value));
		if (restriction is null || !double.TryParse(restriction.Value, out var limitedAt))
		{
			return string.Empty;
		}

		return limitedAt.WattsToKiloWattsStr() ?? string.Empty;
	}

	public static string GetGridCurtailed(this IReadOnlyList<IActiveControlTelemetry>? controls, RestrictionType type)
	{
		if (controls is null || controls.Count == 0)
		{
			return string.Empty;
		}

		// Flattens the active parameters of all controls in list order and keeps the first whose
		// Type equals the enum member name, ignoring case. Controls with null parameters are
		// skipped.
		var restriction = controls.Where(c => c.ActiveParameters is not null)
								  .SelectMany(c => c.ActiveParameters!)
								  .FirstOrDefault(para => string.Equals(para.Type, type.ToString(), StringComparison.InvariantCultureIgnoreCase));
		if (restriction is null || !double.TryParse(restriction.Value, out var limitedAt))
		{
			return string.Empty;
		}

		// A null result from WattsToKiloWattsStr becomes an empty string.
		return limitedAt.WattsToKiloWattsStr() ?? string.Empty;
	}

	/// <summary>
	/// Same lookup over a flat parameter list; a null list gives an empty string.
	/// </summary>
	public static string GetGridCurtailed(this IReadOnlyList<IParameter>? restrictions, RestrictionType type)
	{
		var restriction = restrictions?.FirstOrDefault(r => string.Equals(r.Type, type.ToString(), StringComparison.InvariantCultureIgnoreCase));
		if (restriction is null || !double.TryParse(restriction.Value, out var limitedAt))
		{
			return string.Empty;
		}

		return limitedAt.WattsToKiloWattsStr() ?? string.Empty;
	}

	/// <summary>
	/// Spaces the CurveType enum name into words with AddSpaceBetweenWords.
	/// </summary>
	public static string GetICurveType(this ICurve curve) => curve.CurveType.ToString().AddSpaceBetweenWords();

	public static bool IsCompletedStatus(this FirmwareStatus status) => CompletedStatus.Contains(status);

	/// <summary>
	/// Exact, case-sensitive comparison with the enum names.
	/// </summary>
	public static bool IsCompletedStatus(this string status) => CompletedStatusStrings.Contains(status);

	/// <summary>
	/// Determines whether the exception is related to connection issues.
	/// </summary>
	public static bool IsConnectionException(this Exception ex) =>
		ex.IsWebsocketException() || IsTorrinixForbiddenException(ex) || ex.Message.Contains(Connect, StringComparison.InvariantCultureIgnoreCase);

	/// <summary>
	/// Checks if the model represents a digital twin.
	/// </summary>
	/// <param name="model">The model to check.</param>
	/// <returns>True if the model represents a digital twin; otherwise, false.</returns>
	public static bool IsDigitalTwin(this string model)
	{
		// Substring match, so any model name containing twin in any case counts.
		return model.Contains(Twin, StringComparison.InvariantCultureIgnoreCase);
	}

	public static bool IsDisconnected(this ChargingState? status)
	{
		// A missing state counts as disconnected, unlike IsEvPhaseOn and IsSessionOn, which return
		// false for null.
		if (status is null)
		{
			return true;
		}

		// Boxing a non-null nullable yields the underlying enum, so IndexOf finds it by value
		// equality.
		return Array.IndexOf(DisconnectedStatus, status) >= 0;
	}

	public static bool IsEvPhaseOn(this ChargingState chargingState) => PhaseOnStatus.Contains(chargingState);

	public static bool IsEvPhaseOn(this ChargingState? chargingState)
	{
		if (chargingState is null)
		{
			return false;
		}

		return Array.IndexOf(PhaseOnStatus, chargingState) >= 0;
	}

	public static bool IsInstalledDisconnected(this ChargingState? status)
	{
		// Narrower than IsDisconnected, because Booting and Unavailable are not included.
		return status is null || status is ChargingState.Unknown or ChargingState.Free;
	}

	public static bool IsOff(this string status) => Array.IndexOf(OffStatusStrings, status) >= 0;

	public static bool IsOffline(this DeviceStatus status) => Array.IndexOf(OfflineStatus, status) >= 0;

	/// <summary>
	/// A null or empty status string counts as offline, while IsOnline and IsOff return false for
	/// it.
	/// </summary>
	public static bool IsOffline(this string status) => string.IsNullOrEmpty(status) || Array.IndexOf(OfflineStatusStrings, status) >= 0;

	public static bool IsOnline(this DeviceStatus status) => Array.IndexOf(OnlineStatus, status) >= 0;

	public static bool IsOnline(this string status) => Array.IndexOf(OnlineStatusStrings, status) >= 0;
	public static bool IsProcessingStatus(this FirmwareStatus status) => Array.IndexOf(ProcessingStatuses, status) >= 0;

	public static bool IsSessionOn(this ChargingState status) => Array.IndexOf(SessionOnStatus, status) >= 0;

	public static bool IsSessionOn(this ChargingState? status)
	{
		if (status is null)
		{
			return false;
		}

		return Array.IndexOf(SessionOnStatus, status) >= 0;
	}

	private static bool IsTorrinixForbiddenException(this Exception ex)
	{
		// True for a RequestException with HTTP 403, or for any exception whose message contains
		// forbidden.
		return (ex is RequestException requestEx && requestEx.StatusCode == HttpStatusCode.Forbidden)
			|| ex.Message.Contains(Forbidden, StringComparison.InvariantCultureIgnoreCase);
	}
	/// <summary>
	/// Looks only one level into InnerException. Deeper websocket errors match only if the message
	/// text contains socket.
	/// </summary>
	private static bool IsWebsocketException(this Exception ex) => ex is WebSocketException || ex.InnerException is WebSocketException || ex.Message.Contains(Websocket, StringComparison.InvariantCultureIgnoreCase);
}
