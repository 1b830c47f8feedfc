/*
 * Simulates one EV charging session by keeping a single meter reading that each update rebuilds.
 * Start resets the timing and transaction and seeds every measurand at 0.1, adding SoC only for
 * DC. Update then replaces MeterValues[0] with a reading built from the previous energy and SoC
 * plus freshly sampled voltage, current and power. It may switch the state to SuspendedEV, and for
 * DC it raises SoC threshold events. ToElectricVehicleState and PrintState read that one reading,
 * and Start must run before Update, which dereferences the first element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

namespace Torrinix.Common.Simulator;

public class ChargingSession
{
    /// <summary>
    /// Per-update energy steps handed to GetEnergyIncrement; AC passes Decimal.Zero as its second
    /// step, while DC passes its supercharging step.
    /// </summary>
    private readonly Decimal acEnergyIncrement = 40.0M;
    private readonly Decimal dcEnergyIncrement = 50.0M;
    private readonly Decimal dcEnergySuperchargingIncrement = 150.0M;
    /// <summary>
    /// SoC steps handed to GetSocIncrement; only DC sessions use them.
    /// </summary>
    private readonly Decimal socIncrement = 0.15M;
    private readonly Decimal socSuperchargingIncrement = 1.0M;
    /// <summary>
    /// Backs Sequence; Start does not reset it, so numbering continues across restarts of the same
    /// session object.
    /// </summary>
    private int sequenceNumber;
    /// <summary>
    /// Latches that stop each SoC event from firing again until SoC crosses back past the opposite
    /// threshold.
    /// </summary>
    private bool wasSocChargingFired;
    private bool wasSocDischargingFired;

    public List<MeterValueType> MeterValues { get; set; } = new();
    public Transaction TransactionData { get; set; } = new(Guid.NewGuid().ToString());

    public event EventHandler? SocTriggerCharging;
    public event EventHandler? SocTriggerDischarging;

    /// <summary>
    /// The cast truncates toward zero, so 90.7 elapsed seconds reports 90; it goes negative if
    /// LastUpdateDate precedes StartDate.
    /// </summary>
    public int DurationInSec => (int)(LastUpdateDate - StartDate).TotalSeconds;
    /// <summary>
    /// Built from the numeric value of Type on every read, so each access yields a new Evse.
    /// </summary>
    public Evse Evse => new((int)Type);
    public DateTimeOffset LastUpdateDate { get; set; }

    /// <summary>
    /// Every read increments before returning, so the first read gives 1 and the next 2; inspecting
    /// it also advances it.
    /// </summary>
    public int Sequence
    {
        get
        {
            sequenceNumber++;
            return sequenceNumber;
        }
    }

    public DateTimeOffset StartDate { get; set; }
    public TransactionType Type { get; set; }

    public void PrintState()
    {
        // Prints nothing before Start has seeded a reading.
        if (!MeterValues.Any()) return;

        Console.WriteLine();
        Console.WriteLine($"Transaction {Type} : ");
        Console.WriteLine();
        Console.WriteLine($"\tChargingState: {TransactionData.ChargingState}");
        // Both CurrentImport samples are printed, since each reading holds two of them.
        foreach (var sampledValue in MeterValues.ToList().SelectMany(x => x.SampledValues))
            Console.WriteLine($"\t{sampledValue.Measurand} = {sampledValue.Value}");
        Console.WriteLine();
    }

    public void Start(DateTimeOffset date, EvChargingState chargingState)
    {
        StartDate = date;
        LastUpdateDate = date;
        // Keeps the existing Id so a restarted session reports the same transaction, and replaces
        // every other field with the given state, two nulls and zero.
        TransactionData = new Transaction(TransactionData.Id, chargingState, null, null, 0);

        MeterValues.Clear();

        // Holds two CurrentImport entries, matching the two that Update writes; lookups with
        // FirstOrDefault only ever see the first.
        var sampledValues = new List<ITelemetrySampledValue>
        {
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.EnergyActiveImportRegister),
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.Voltage),
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.CurrentImport),
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.CurrentImport),
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.PowerActiveImport),
            new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.CurrentOffered)
        };
        // Only DC readings carry SoC, so an AC session reports a null SoC.
        if (Type == TransactionType.DC)
            sampledValues.Add(new TelemetrySampledValue(0.1M, Location.Outlet, Measurand.SoC));

        MeterValues.Add(new MeterValueType(date, sampledValues));
    }

    public void Stop(DateTimeOffset date)
    {
        LastUpdateDate = date;
        // The duration uses the date just assigned; the charging state is left as it was.
        TransactionData = TransactionData with
        {
            TimeSpentCharging = DurationInSec,
            StoppedReason = StoppedReason.EVDisconnected
        };
    }

    public ElectricVehicleState? ToElectricVehicleState()
    {
        // Returns null before Start has seeded a reading.
        if (MeterValues.Count == 0) return null;

        var voltage = MeterValues[0].SampledValues.FirstOrDefault(v => v.Measurand == Measurand.Voltage);
        // Picks the first CurrentImport, which Update fills with the computed current rather than
        // the AcOrDcCurrentImport sample.
        var current = MeterValues[0].SampledValues.FirstOrDefault(v => v.Measurand == Measurand.CurrentImport);
        var power = MeterValues[0].SampledValues.FirstOrDefault(v => v.Measurand == Measurand.PowerActiveImport);
        var soc = MeterValues[0].SampledValues.FirstOrDefault(v => v.Measurand == Measurand.SoC);
        var energy =
            MeterValues[0].SampledValues.FirstOrDefault(v => v.Measurand == Measurand.EnergyActiveImportRegister);

        // Finishing maps to Unknown; any state not listed, including a null ChargingState, falls to
        // Charging.
        var chargingState = TransactionData.ChargingState switch
        {
            EvChargingState.Charging => ChargingState.Charging,
            EvChargingState.SuspendedEV => ChargingState.Connected,
            EvChargingState.Idle => ChargingState.Connected,
            EvChargingState.Finishing => ChargingState.Unknown,
            EvChargingState.SuspendedEVSE => ChargingState.Connected,
            EvChargingState.Unavailable => ChargingState.Connected,
            _ => ChargingState.Charging
        };

        // DC sessions report as "EV1"; every other type reports as "EV2" with EvType.AC.
        return new ElectricVehicleState(Type == TransactionType.DC ? "EV1" : "EV2",
            chargingState,
            (double?)current?.Value,
            (double?)energy?.Value,
            null,
            (double?)power?.Value,
            null,
            (double?)soc?.Value,
            Type == TransactionType.DC ? EvType.DC : EvType.AC,
            (double?)voltage?.Value);
    }

    public void Update(DateTimeOffset date, EvChargingState? state)
    {
        LastUpdateDate = date;
        // Captured before MeterValues[0] is overwritten, so energy and SoC build on their last
        // values.
        var meterValue = MeterValues.FirstOrDefault();
        var newSampledValues = new List<ITelemetrySampledValue>();

        // Applied before the increments, so this update's energy and SoC steps already use the new
        // state; a null state keeps the current one.
        if (state.HasValue && TransactionData.ChargingState != state)
            TransactionData = TransactionData with { ChargingState = state };

        // ac
        if (Type == TransactionType.AC)
        {
            var energyImportRegister = meterValue.SampledValues
                .FirstOrDefault(s => s.Measurand == Measurand.EnergyActiveImportRegister)?.Value ?? 0.1M;
            newSampledValues.Add(new TelemetrySampledValue(
                SimulatorHelperTelemetry.GetEnergyIncrement(TransactionData.ChargingState, energyImportRegister,
                    acEnergyIncrement, Decimal.Zero), Location.Outlet, Measurand.EnergyActiveImportRegister));

            var acVoltage = (decimal)SimulatorHelperValues.AcVoltage();
            var acCurrent = (decimal)SimulatorHelperValues.AcCurrent();

            newSampledValues.Add(new TelemetrySampledValue(acVoltage, Location.Outlet, Measurand.Voltage));
            newSampledValues.Add(new TelemetrySampledValue(acCurrent, Location.Outlet, Measurand.CurrentImport));
            newSampledValues.Add(new TelemetrySampledValue((decimal)SimulatorHelperValues.AcOrDcCurrentImport(),
                Location.Outlet, Measurand.CurrentImport));
            // Power is the product of the two samples drawn above, for example 230 × 16 = 3680.
            newSampledValues.Add(new TelemetrySampledValue(acVoltage * acCurrent, Location.Outlet, Measurand.PowerActiveImport));
            newSampledValues.Add(new TelemetrySampledValue((decimal)SimulatorHelperValues.AcOrDcCurrentOffered(),
                Location.Outlet, Measurand.CurrentOffered));

            var newMeterValue = new MeterValueType(date, newSampledValues);
            // Replaces rather than appends, so the list always holds one reading after Start.
            MeterValues[0] = newMeterValue;

            // Checked against the new reading; a switch to SuspendedEV affects the increments of
            // the next Update, not this one.
            if (CheckChargingSessionAcToBeSuspended())
                TransactionData = TransactionData with { ChargingState = EvChargingState.SuspendedEV };
        }

        // dc
        if (Type == TransactionType.DC)
        {
            // This is the previous SoC, and DcVoltage below is fed with it rather than the new
            // value.
            var soc = meterValue.SampledValues.FirstOrDefault(s => s.Measurand == Measurand.SoC)?.Value ??
                      0.1M;
            newSampledValues.Add(new TelemetrySampledValue(
                SimulatorHelperTelemetry.GetSocIncrement(TransactionData.ChargingState, soc, socIncrement,
                    socSuperchargingIncrement), Location.Outlet, Measurand.SoC));

            var energyImportRegister = meterValue.SampledValues
                .FirstOrDefault(s => s.Measurand == Measurand.EnergyActiveImportRegister)?.Value ?? 0.1M;
            newSampledValues.Add(new TelemetrySampledValue(
                SimulatorHelperTelemetry.GetEnergyIncrement(TransactionData.ChargingState, energyImportRegister,
                    dcEnergyIncrement, dcEnergySuperchargingIncrement), Location.Outlet,
                Measurand.EnergyActiveImportRegister));

            // DC power is drawn fresh on every update, and the current is derived from it and the
            // voltage of this reading.
            var power = (decimal)SimulatorHelperValues.DcPower();
            var dcVoltage = SimulatorHelperValues.DcVoltage(soc);
            var dcCurrent =
                SimulatorHelperValues.DcCurrent((double)power, dcVoltage);

            newSampledValues.Add(new TelemetrySampledValue((decimal)dcVoltage, Location.Outlet, Measurand.Voltage));
            newSampledValues.Add(new TelemetrySampledValue((decimal)dcCurrent, Location.Outlet, Measurand.CurrentImport));
            newSampledValues.Add(new TelemetrySampledValue((decimal)SimulatorHelperValues.AcOrDcCurrentImport(),
                Location.Outlet, Measurand.CurrentImport));
            newSampledValues.Add(new TelemetrySampledValue(power, Location.Outlet, Measurand.PowerActiveImport));
            newSampledValues.Add(new TelemetrySampledValue((decimal)SimulatorHelperValues.AcOrDcCurrentOffered(),
                Location.Outlet, Measurand.CurrentOffered));

            var newMeterValue = new MeterValueType(date, newSampledValues);
            MeterValues[0] = newMeterValue;

            if (CheckChargingSessionDcToBeSuspended())
                TransactionData = TransactionData with { ChargingState = EvChargingState.SuspendedEV };

            // Runs after the suspension check, so an update that switches to SuspendedEV fires no
            // event on that pass; SoC leaping from below 80 to 100 in one step therefore never
            // raises the charging event.
            CheckChargingSessionDcToTriggerEvents();
        }

        // Refreshed for both session types after any state change made above.
        TransactionData = TransactionData with { TimeSpentCharging = DurationInSec };
    }

    /// <summary>
    /// Changes only the time and state; the readings and TimeSpentCharging stay as they were.
    /// </summary>
    public void UpdateState(DateTimeOffset date, EvChargingState? state)
    {
        LastUpdateDate = date;
        if (state.HasValue && TransactionData.ChargingState != state)
            TransactionData = TransactionData with { ChargingState = state };
    }

    /// <summary>
    /// A null-conditional invoke, so raising the event with no subscribers does nothing.
    /// </summary>
    protected virtual void OnSocTriggerCharging(EventArgs e)
    {
        SocTriggerCharging?.Invoke(this, e);
    }

    protected virtual void OnSocTriggerDischarging(EventArgs e)
    {
        SocTriggerDischarging?.Invoke(this, e);
    }

    private bool CheckChargingSessionAcToBeSuspended()
    {
        var meterValue = MeterValues[0];
        var energyImportRegister = meterValue.SampledValues
            .FirstOrDefault(x => x.Measurand == Measurand.EnergyActiveImportRegister);
        // The property pattern also requires the sample to exist; Charging suspends at an energy
        // value of 50000 and Idle at 0 or below.
        if (TransactionData.ChargingState == EvChargingState.Charging && energyImportRegister is { Value: >= 50000 })
            return true;
        if (TransactionData.ChargingState == EvChargingState.Idle && energyImportRegister is { Value: <= 0 })
            return true;
        return false;
    }

    private bool CheckChargingSessionDcToBeSuspended()
    {
        var dcSocLimit = 100;

        var meterValue = MeterValues[0];
        var soc = meterValue.SampledValues.FirstOrDefault(x => x.Measurand == Measurand.SoC);
        // The lifted comparison is false when SoC is missing, so a reading without SoC never
        // suspends here.
        if ((TransactionData.ChargingState == EvChargingState.Charging ||
             TransactionData.ChargingState == EvChargingState.Finishing)
            && soc?.Value >= dcSocLimit)
            return true;
        if (TransactionData.ChargingState == EvChargingState.Idle && soc is { Value: <= 0 })
            return true;
        return false;
    }

    private void CheckChargingSessionDcToTriggerEvents()
    {
        // Hysteresis: the charging event fires once at 80 or above while Charging or Finishing and
        // is re-armed only when SoC drops below 80 while Idle. The discharging event fires at 40
        // or below while Idle and is re-armed above 40 while charging. For example, SoC rising 79
        // to 81 fires once, stays latched at 90, and an Idle reading of 75 clears the latch.
        var socChargingLimit = 80;
        var socDischargingLimit = 40;

        var meterValue = MeterValues[0];
        var soc = meterValue.SampledValues.FirstOrDefault(x => x.Measurand == Measurand.SoC);
        if (TransactionData.ChargingState == EvChargingState.Charging ||
            TransactionData.ChargingState == EvChargingState.Finishing)
        {
            if (!wasSocChargingFired && soc?.Value >= socChargingLimit)
            {
                wasSocChargingFired = true;
                OnSocTriggerCharging(EventArgs.Empty);
            }

            if (wasSocDischargingFired && soc?.Value > socDischargingLimit) wasSocDischargingFired = false;
        }

        if (TransactionData.ChargingState == EvChargingState.Idle)
        {
            if (!wasSocDischargingFired && soc?.Value <= socDischargingLimit)
            {
                OnSocTriggerDischarging(EventArgs.Empty);
                wasSocDischargingFired = true;
            }

            if (wasSocChargingFired && soc?.Value < socChargingLimit) wasSocChargingFired = false;
        }
    }
}
