/*
 * Extension methods for charging-control records: status transitions, status classification,
 * energy estimates, overlap and precedence checks, instruction equality and input validation.
 * Interval start, duration, creation and curve X values are treated as Unix seconds and compared
 * against the current UTC clock. AsStatusUpdated builds on GetUpdatedStatus, ControlEnergy hands
 * off to ParametersEnergy or CurvesEnergy, IsSuperseded builds on IsOverlapped, and the control
 * Verify calls the interval, parameter and curve overloads. No state is held between calls; status
 * updates return new record copies instead of changing their input.
 */
using System.Collections.Immutable;
using System.Globalization;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Actors.Devices.Selmelix.Controls;

public static class ControlExtensions
{
    /// <summary>
    /// Replaces the first list entry whose ControlId matches, or appends when none does. Later
    /// entries with the same ControlId are left in place.
    /// </summary>
    public static void AddOrUpdateControlStatusToList(this SelmelixControlStatus selmelixControlStatus,
        ref List<ISelmelixControlStatus> result)
    {
        var index = result.FindIndex(x => x.ControlId == selmelixControlStatus.ControlId);
        if (index != -1)
        {
            result[index] = selmelixControlStatus;
        }
        else
        {
            result.Add(selmelixControlStatus);
        }
    }
    
    /// <summary>
    /// Copies the control's curves, parameters and id into a telemetry object. The installation id
    /// stays null unless the caller passes one.
    /// </summary>
    public static IActiveControlTelemetry AsActiveControlTelemetry(this IControl control, Guid? appInstallationId = null)
    {
        return new ActiveControlTelemetry(control.Curves, control.Parameters, control.Id, appInstallationId);
    }

    /// <summary>
    /// A given start date wins. Otherwise a default control starts at its CreationTime and any
    /// other control at Interval.Start. With no endDate, a default control gets an open end (null),
    /// and any other control ends at Interval.Start + Duration: start 1000 and duration 600 give
    /// 1600. A non-default control therefore needs a non-null Interval unless both dates are given.
    /// </summary>
    public static ScheduledControl AsScheduledControl(this IControl control, DateTimeOffset? startDate = null,
        DateTimeOffset? endDate = null, bool defaultControl = false)
    {
        var startDateValue = startDate ?? (defaultControl
            ? DateTimeOffset.FromUnixTimeSeconds(control.CreationTime)
            : DateTimeOffset.FromUnixTimeSeconds(control.Interval.Start));
        var endDateValue = endDate ?? (defaultControl
            ? null
            : (DateTimeOffset?)DateTimeOffset.FromUnixTimeSeconds(control.Interval.Start)
                .AddSeconds(control.Interval.Duration));
        return new ScheduledControl(control, startDateValue, endDateValue);
    }

    /// <summary>
    /// The cast needs the concrete Control record, and any other IControl implementation throws
    /// InvalidCastException. The with-expression returns a new record, so the caller must keep the
    /// result because the input control is unchanged.
    /// </summary>
    public static IControl AsStatusUpdated(this IControl control,
        ControlEventStatus status,
        IReadOnlyList<IMeterValueType>? meterValues = null,
        ControlStopReason? stopReason = null,
        long? stopTime = null)
    {
        var updatedStatus = control.GetUpdatedStatus(status, meterValues, stopReason, stopTime);
        return ((Control)control) with { Status = updatedStatus };
    }

    /// <summary>
    /// Default controls and controls without an interval return null. Parameters take precedence
    /// whenever the list is non-null, even if it is empty, so curves are only used when Parameters
    /// is null. A 3600 s interval gives a duration of 1.0 hour, and the interval end in Unix
    /// seconds closes the last curve segment.
    /// </summary>
    public static double? ControlEnergy(this IControl control)
    {
        if (control.IsDefault == true || control.Interval == null)
        {
            return null;
        }

        var controlDuration = TimeSpan.FromSeconds(control.Interval.Duration).TotalHours;
        var controlEndDate = control.Interval.Start + control.Interval.Duration;

        return control.Parameters is not null
            ? ParametersEnergy(control.Parameters, controlDuration)
            : control.Curves is not null
                ? CurvesEnergy(control.Curves, controlEndDate)
                : null;
    }

    /// <summary>
    /// Restriction names from parameters come first, then from curves. Unrecognised types map to an
    /// empty string and are removed. Duplicates are kept, so two Consumption curves yield
    /// "Consumption" twice.
    /// </summary>
    public static IReadOnlyList<string> ControlTypes(this IControl control)
    {
        var types = new List<string>();

        if (control.Parameters?.Any() == true)
        {
            types.AddRange(control.Parameters.Select(p => p.GetRestrictionType()?.ToString() ?? string.Empty));
        }

        if (control.Curves?.Any() == true)
        {
            types.AddRange(control.Curves.Select(p => p.GetRestrictionType()?.ToString() ?? string.Empty));
        }

        types.RemoveAll(string.IsNullOrEmpty);
        
        return types;
    }

    /// <summary>
    /// Two nulls are equal. A null against a list fails the count check because a null count
    /// differs from any number. Order is ignored and duplicates collapse into sets, so [a,a,b]
    /// equals [a,b,b] but [a,a] does not equal [a,b]. The comparison depends on the curve type's
    /// own equality.
    /// </summary>
    public static bool CurvesAreEqualsTo(this IReadOnlyList<ICurve>? curves, IReadOnlyList<ICurve>? curvesToCompare)
    {
        if (curves == null && curvesToCompare == null)
        {
            return true;
        }

        var curvesCount = curves?.Count;
        var curvesToCompareCount = curvesToCompare?.Count;

        if (curvesCount != curvesToCompareCount)
        {
            return false;
        }

        var set1 = ImmutableHashSet.ToImmutableHashSet(curves!);
        var set2 = ImmutableHashSet.ToImmutableHashSet(curvesToCompare!);
        return set1.SetEquals(set2);
    }

    /// <summary>
    /// Only EvDcDischargeWattTime curves with values count. Each point's Y value is held from its X
    /// until the next point's X, and the last point is held until controlEndDate. Example: points
    /// (1000, 6000) and (2800, 3000) ending at 4600 give 6000 × 0.5 + 3000 × 0.5 = 4500. A total of
    /// zero or less returns null.
    /// </summary>
    public static double? CurvesEnergy(this IReadOnlyList<ICurve> curves, double controlEndDate)
    {
        double totalEnergy = 0;

        foreach (var curve in curves.Where(c => c.CurveType == CurveType.EvDcDischargeWattTime &&
                                                c.CurveValues?.Count > 0))
        {
            // CurveValues is non-null here because the filter above required Count > 0, and
            // sorting lets each point pair with its successor.
            var orderedCurveValues = curve.CurveValues.OrderBy(cv => cv.XValue).ToList();
            for (var i = 0; i < orderedCurveValues.Count; i++)
            {
                var nextXValue = i + 1 >= orderedCurveValues.Count
                    ? controlEndDate
                    : orderedCurveValues[i + 1].XValue;
                
                var intervalHours = TimeSpan.FromSeconds(nextXValue - orderedCurveValues[i].XValue).TotalHours;

                totalEnergy += orderedCurveValues[i].YValue * intervalHours;
            }
        }

        return totalEnergy > 0 ? totalEnergy : null;
    }
    
    /// <summary>
    /// Lifted nullable arithmetic makes the result null when Interval is null.
    /// </summary>
    public static long? EndExecutionDate(this IControl control)
        => control.Interval?.Start + control.Interval?.Duration;

    /// <summary>
    /// Enum.TryParse is case-sensitive here, and numeric text also parses, so "0" maps to the
    /// enum's zero value. Any other text returns null.
    /// </summary>
    public static RestrictionType? GetRestrictionType(this IParameter parameter)
    {
        if (!Enum.TryParse<RestrictionType>(parameter.Type, out var restrictionType))
        {
            return null;
        }

        return restrictionType;
    }

    /// <summary>
    /// Only the three watt-time curve types map to a restriction. Any other curve type gives null,
    /// which ControlTypes drops and HasRestrictionType never matches.
    /// </summary>
    public static RestrictionType? GetRestrictionType(this ICurve curve)
    {
        switch (curve.CurveType)
        {
            case CurveType.ConsumptionWattTime:
                return RestrictionType.Consumption;
            case CurveType.ExportWattTime:
                return RestrictionType.Export;
            case CurveType.EvDcDischargeWattTime:
                return RestrictionType.EVDCDischarge;
            default:
                return null;
        }
    }

    /// <summary>
    /// With an existing status, the record is copied with a fresh Id, the current time, the new
    /// status and the control's id. Meter values, stop reason and stop time fall back to the old
    /// values when the arguments are null, so they can be replaced but never cleared. Without a
    /// status, a new one is built with no callback and the control's CreationTime. The cast
    /// requires the concrete ControlStatus record.
    /// </summary>
    public static IControlStatus GetUpdatedStatus(
        this IControl control,
        ControlEventStatus eventStatus,
        IReadOnlyList<IMeterValueType>? meterValues = null,
        ControlStopReason? stopReason = null,
        long? stopTime = null)
    {
        if (control.Status != null)
        {
            var result = ((ControlStatus)control.Status) with
            {
                Id = Guid.NewGuid().ToString(),
                StatusUpdateTime = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                Status = eventStatus,
                ControlId = control.Id,
                MeterValues = meterValues ?? control.Status.MeterValues,
                StopReason = stopReason ?? control.Status.StopReason,
                ControlStopTime = stopTime ?? control.Status.ControlStopTime
            };

            return result;
        }

        return new ControlStatus(
            creationTime: control.CreationTime,
            id: Guid.NewGuid().ToString(),
            status: eventStatus,
            callback: null,
            controlId: control.Id,
            controlStopTime: stopTime,
            meterValues: meterValues,
            statusUpdateTime: DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            stopReason: stopReason
        );
    }

    /// <summary>
    /// Parameters are checked before curves. A parameter whose type fails to parse yields null and
    /// never matches.
    /// </summary>
    public static bool HasRestrictionType(this IControl control, RestrictionType restrictionType)
    {
        if (control.Parameters?
                .Select(p => p.GetRestrictionType()).Contains(restrictionType) ==
            true)
        {
            return true;
        }

        return control.Curves?.Select(c => c.GetRestrictionType()).Contains(restrictionType) ==
               true;
    }

    /// <summary>
    /// Both the parameter and the curve lists must match as sets, and the order of items does not
    /// matter.
    /// </summary>
    public static bool HasSameInstructions(this IControl control, IControl controlToCompare)
    {
        var parametersAreEqual = control.Parameters.ParametersAreEqualsTo(controlToCompare.Parameters);
        var curvesAreEqual = control.Curves.CurvesAreEqualsTo(controlToCompare.Curves);

        return parametersAreEqual && curvesAreEqual;
    }

    /// <summary>
    /// Includes OptedInByUser, which IsExecutableState and IsRunning exclude.
    /// </summary>
    public static bool IsActiveControlStatus(this ControlEventStatus controlEventStatus)
    {
        return controlEventStatus == ControlEventStatus.Created   ||
               controlEventStatus == ControlEventStatus.EventReceived ||
               controlEventStatus == ControlEventStatus.EventStarted  ||
               controlEventStatus == ControlEventStatus.OptedInByUser ||
               controlEventStatus == ControlEventStatus.Active;
    }

    /// <summary>
    /// Used by Verify to skip interval validation for cancelled or opted-out controls.
    /// </summary>
    public static bool IsCancellationControlStatus(this ControlEventStatus controlEventStatus)
    {
        return controlEventStatus == ControlEventStatus.EventCancelled ||
               controlEventStatus == ControlEventStatus.OptedOutByDevice ||
               controlEventStatus == ControlEventStatus.OptedOutByUser;
    }

    /// <summary>
    /// The end is strictly before now. An end equal to the current second is not completed, and a
    /// missing interval gives null, which compares as false.
    /// </summary>
    public static bool IsCompleted(this IControl control)
    {
        var intervalEndDate = control.Interval?.Start + (long?) control.Interval?.Duration;
        return intervalEndDate?.CompareTo(DateTimeOffset.UtcNow.ToUnixTimeSeconds()) < 0;
    }

    /// <summary>
    /// The cancellation statuses plus EventSuperseded and EventCompleted.
    /// </summary>
    public static bool IsCompletedControlStatus(this ControlEventStatus controlEventStatus)
    {
        return controlEventStatus == ControlEventStatus.EventSuperseded ||
               controlEventStatus == ControlEventStatus.EventCompleted ||
               controlEventStatus == ControlEventStatus.EventCancelled ||
               controlEventStatus == ControlEventStatus.OptedOutByDevice ||
               controlEventStatus == ControlEventStatus.OptedOutByUser;
    }

    /// <summary>
    /// A null IsDefault flag counts as not default.
    /// </summary>
    public static bool IsDefault(this IControl control)
    {
        return control.IsDefault == true;
    }

    /// <summary>
    /// Determines if a control is in the right state to be executed.
    /// </summary>
    /// <param name="control">The control</param>
    /// <returns>True if the control has no status or its status is Created, EventReceived, EventStarted or Active</returns>
    public static bool IsExecutableState(this IControl control)
        => control.Status is null || 
           control.Status.Status == ControlEventStatus.Created ||
           control.Status.Status == ControlEventStatus.EventReceived || 
           control.Status.Status == ControlEventStatus.EventStarted || control.Status.Status == ControlEventStatus.Active;

    /// <summary>
    /// An open end (null End) counts as running forever, and touching endpoints count as a match.
    /// The clauses cover a control spanning the window end, one spanning the window start, and one
    /// lying inside the window. Example: window 10–20 with control 12–15 fails the first two
    /// clauses and passes the third, while control 25–30 fails all three.
    /// </summary>
    public static bool IsInInterval(this ScheduledControl control, DateTimeOffset startDate, DateTimeOffset endDate)
    {
        return (control.Start.CompareTo(endDate) <= 0 &&
                (!control.End.HasValue || control.End.Value.CompareTo(endDate) >= 0))
               || (control.Start.CompareTo(startDate) <= 0 &&
                   (!control.End.HasValue || control.End.Value.CompareTo(startDate) >= 0))
               || (control.Start.CompareTo(startDate) >= 0 && control.Start.CompareTo(endDate) <= 0 &&
                   (!control.End.HasValue || control.End.Value.CompareTo(endDate) <= 0));
    }

    /// <summary>
    /// A missing status counts as new, as do the pre-execution statuses Created, EventReceived and
    /// EventStarted.
    /// </summary>
    public static bool IsNewControlStatus(this IControlStatus? controlStatus)
    {
        return controlStatus is null                  ||
               controlStatus.Status == ControlEventStatus.Created ||
               controlStatus.Status == ControlEventStatus.EventReceived ||
               controlStatus.Status == ControlEventStatus.EventStarted;
    }

    /// <summary>
    /// Null-safe for both the control and its status.
    /// </summary>
    public static bool IsOptedIn(this IControl control)
    {
        return control is not null && control.Status?.Status == ControlEventStatus.OptedInByUser;
    }

    /// <summary>
    /// Intervals act as half-open [start, end), so both controls need a non-null Interval. Example:
    /// 0–100 against 100–200 fails all three checks, because touching controls do not overlap. res1
    /// catches a control covering the requested end, res2 one covering the requested start, and
    /// res3 one inside the requested interval.
    /// </summary>
    public static bool IsOverlapped(this IControl control, IControl requestedControl)
    {
        long newControlStart = control.Interval.Start;
        long newControlEnd = control.Interval.Start + control.Interval.Duration;
        
        long requestedControlStart = requestedControl.Interval.Start;
        long requestedControlEnd = requestedControl.Interval.Start + requestedControl.Interval.Duration;

        var res1 = newControlStart.CompareTo(requestedControlEnd) < 0 && 
                   newControlEnd.CompareTo(requestedControlEnd) >= 0;
        var res2 = newControlStart.CompareTo(requestedControlStart) <= 0 && 
                   newControlEnd.CompareTo(requestedControlStart) > 0;
        var res3 = newControlStart.CompareTo(requestedControlStart) >= 0 && 
                   newControlEnd.CompareTo(requestedControlEnd) <= 0;

        return res1 || res2 || res3;
    }

    public static bool IsRunning(this ControlEventStatus controlEventStatus)
    {
        return controlEventStatus == ControlEventStatus.EventStarted ||
               controlEventStatus == ControlEventStatus.Active;
    }

    /// <summary>
    /// Same statuses as the ControlEventStatus overload, and a missing status gives false.
    /// </summary>
    public static bool IsRunning(this IControl control)
    {
        return control.Status?.Status == ControlEventStatus.EventStarted || control.Status?.Status == ControlEventStatus.Active;
    }

    /// <summary>
    /// Needs a Created or EventReceived status and a start strictly in the future. Interval is only
    /// read once the status check passes, and it must be non-null then.
    /// </summary>
    public static bool IsScheduled(this IControl control)
    {
        return control.Status is not null && control.Status.Status.IsScheduledStatus() &&
               (DateTimeOffset.FromUnixTimeSeconds(control.Interval.Start)).CompareTo(DateTimeOffset.UtcNow) > 0;
    }

    public static bool IsScheduledStatus(this ControlEventStatus eventStatus)
        => eventStatus == ControlEventStatus.Created || eventStatus == ControlEventStatus.EventReceived;

    /// <summary>
    /// Null status gives false. This covers cancellation, opt-out and opt-in only, while the
    /// IControlStatus overload below also includes completion, expiry and supersession.
    /// </summary>
    public static bool IsStatusChangingControl(this IControl control)
    {
        return control.Status?.Status == ControlEventStatus.EventCancelled ||
               control.Status?.Status == ControlEventStatus.OptedOutByDevice ||
               control.Status?.Status == ControlEventStatus.OptedOutByUser   || 
               control.Status?.Status == ControlEventStatus.OptedInByUser;
    }

    public static bool IsStatusChangingControlStatus(this IControlStatus? controlStatus)
    {
        return controlStatus?.Status == ControlEventStatus.EventCancelled ||
               controlStatus?.Status == ControlEventStatus.OptedOutByDevice ||
               controlStatus?.Status == ControlEventStatus.OptedOutByUser   || 
               controlStatus?.Status == ControlEventStatus.OptedInByUser    ||
               controlStatus?.Status == ControlEventStatus.EventCompleted ||
               controlStatus?.Status == ControlEventStatus.EventExpiredRejected ||
               controlStatus?.Status == ControlEventStatus.EventSuperseded;
    }

    /// <summary>
    /// Returns whether this control gives way to the requested one, and only overlapping controls
    /// can supersede each other. A larger Primacy number loses, so primacy 2 against 1 is
    /// superseded. With equal primacy the older control (smaller CreationTime) is superseded, and
    /// with equal creation times neither is.
    /// </summary>
    public static bool IsSuperseded(this IControl control, IControl requestedControl)
    {
        if (!control.IsOverlapped(requestedControl))
        {
            return false;
        }

        if (control.Primacy > requestedControl.Primacy)
        {
            return true;
        }
        
        if (control.Primacy < requestedControl.Primacy)
        {
            return false;
        }
        
        if (control.CreationTime < requestedControl.CreationTime)
        {
            return true;
        }
        
        return false;
    }

    /// <summary>
    /// Same rules as CurvesAreEqualsTo: two nulls are equal, a null against a list is not, order is
    /// ignored and duplicates collapse.
    /// </summary>
    public static bool ParametersAreEqualsTo(this IReadOnlyList<IParameter>? parameters, IReadOnlyList<IParameter>? parametersToCompare)
    {
        if (parameters == null && parametersToCompare == null)
        {
            return true;
        }

        var paramsCount = parameters?.Count;
        var paramsToCompareCount = parametersToCompare?.Count;

        if (paramsCount != paramsToCompareCount)
        {
            return false;
        }

        var set1 = ImmutableHashSet.ToImmutableHashSet(parameters!);
        var set2 = ImmutableHashSet.ToImmutableHashSet(parametersToCompare!);
        return set1.SetEquals(set2);
    }

    /// <summary>
    /// Types match by exact string comparison with the enum name, so numeric or differently cased
    /// types that GetRestrictionType would accept are ignored here.
    /// </summary>
    public static double? ParametersEnergy(this IReadOnlyList<IParameter> parameters, double durationInHours)
    {
        // Each EVDCDischarge parameter value is read as a constant power over the whole interval.
        // Example: "7000" for 1800 s gives 7000 × 0.5 = 3500. double.Parse throws on a non-numeric
        // value and uses the invariant culture.
        var evdcDischargeParameters = parameters
            .Where(p => p.Type == RestrictionType.EVDCDischarge.ToString())
            .Sum(p => double.Parse(p.Value, CultureInfo.InvariantCulture) * durationInHours);

        // A zero or negative sum, including an empty list, gives null so callers see no energy.
        return evdcDischargeParameters > 0 ? evdcDischargeParameters : null;
    }

    /// <summary>
    /// The start must be at or before the current second. A null Interval makes the lifted
    /// comparison false, so such a control never starts.
    /// </summary>
    public static bool ShouldStart(this IControl control)
    {
        return control.IsExecutableState() && (control.Interval?.Start.CompareTo(DateTimeOffset.UtcNow.ToUnixTimeSeconds()) <= 0);
    }

    public static ControlEventStatus? Status(this IControl control)
    {
        return control.Status?.Status;
    }

    /// <summary>
    /// Id and EventSource must be non-empty and Status non-null. The interval is only validated for
    /// controls that are not default, not cancelled or opted out, and not opted in. Parameters and
    /// curves are validated in every case.
    /// </summary>
    public static void Verify(this IControl control)
    {
        var notNullControl = System.Guard.Verify.IsNotNull(control, nameof(control));

        System.Guard.Verify.IsNotEmptyOrNull(notNullControl.Id, nameof(notNullControl.Id));
        System.Guard.Verify.IsNotEmptyOrNull(notNullControl.EventSource, nameof(notNullControl.EventSource));
        System.Guard.Verify.IsNotNull(notNullControl.Status, nameof(notNullControl.Status));

        if (!control.IsDefault() && 
            (control.Status is not null && !control.Status.Status.IsCancellationControlStatus()) &&
            !control.IsOptedIn())
        {
            control.Interval.Verify();
        }
        
        notNullControl.Parameters.Verify();
        notNullControl.Curves.Verify();
    }

    /// <summary>
    /// A null interval or a duration of zero or less is rejected.
    /// </summary>
    public static void Verify(this IInterval? interval)
    {
        var notNullInterval = System.Guard.Verify.IsNotNull(interval, nameof(interval), "Interval should not be null.");
        
        System.Guard.Throw.InvalidDataException(notNullInterval.Duration <= 0, "Invalid interval duration, it should be greater than zero.");
    }
    
    /// <summary>
    /// A null list is accepted, but every entry must be non-null with a non-empty Type and Value.
    /// </summary>
    public static void Verify(this IReadOnlyList<IParameter>? parameters)
    {
        if (parameters is null)
        {
            return;
        }

        foreach (var parameter in parameters)
        {
            var notNullParameter = System.Guard.Verify.IsNotNull(parameter, nameof(parameter), "Invalid control parameter.");
            
            System.Guard.Throw.InvalidDataException(string.IsNullOrEmpty(notNullParameter.Type), "Invalid parameter type.");
            System.Guard.Throw.InvalidDataException(string.IsNullOrEmpty(notNullParameter.Value), "Invalid parameter value.");
        }
    }

    /// <summary>
    /// A null list is accepted, but each curve's value list must be non-null and contain at least
    /// one point, which CurvesEnergy relies on when pairing points.
    /// </summary>
    public static void Verify(this IReadOnlyList<ICurve>? curves)
    {
        if (curves is null)
        {
            return;
        }

        foreach (var curveValues in curves.Select(c => c.CurveValues))
        {
            var notNullCurveValues = System.Guard.Verify.IsNotNull(curveValues, "value", "Invalid curve values.");

            System.Guard.Throw.InvalidDataException(!notNullCurveValues.Any(), "Curve should have at least one curve value.");
        }
    }
}
