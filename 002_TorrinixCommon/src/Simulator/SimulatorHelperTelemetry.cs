/*
 * Builds simulated device telemetry for a Selmelix-style home energy system, using
 * SimulatorHelperValues for the raw readings and SelmelixTelemetryHelper for rounding and interval
 * totals. The per-component Create* builders produce snapshot objects that CreateSelmelixTelemetry
 * wraps into one timestamped message. CreateSelmelixTelemetryInInterval folds a batch of those
 * messages into energy totals for one interval. CreateSelmelixTelemetryInIntervalPerDay makes up a
 * whole-day total directly from generated values instead. The battery and EV helpers at the end do
 * small, rounded state-of-charge and energy steps.
 */
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Common.Extensions;

namespace Torrinix.Common.Simulator;

public static class SimulatorHelperTelemetry
{
    /// <summary>
    /// Every component argument is optional, so callers can build a message with only the parts a
    /// test needs. Pucs and Temperature are always freshly generated. The other Selmelix
    /// collections are stored as given, including null.
    /// </summary>
    public static SelmelixDeviceTelemetry CreateSelmelixTelemetry(
        Guid deviceId,
        List<IElectricVehicleState>? electricVehicleStates = null,
        IReadOnlyList<IPhotoVoltaic>? photoVoltaic = null,
        IHomeLoadMonitor? homeLoadMonitor = null,
        IAutomaticTransferSwitch? atsTelemetry = null,
        IReadOnlyList<IEnergyStorageSystem>? essTelemetry = null,
        IHomeEnergyMonitor? hemTelemetry = null,
        IReadOnlyList<IActiveControlTelemetry>? activeControls = null)
    {
        // Generate Telemetry
        var telemetry = new SelmelixTelemetry
        {
            Pucs = CreateTelemetryPucs(),
            PhotoVoltaic = photoVoltaic,
            Battery = essTelemetry,
            Temperature = CreateTelemetryTemperature(),
            ElectricVehicle = electricVehicleStates,
            ActiveControls = activeControls
        };

        // Missing ATS and HEM readings are replaced with empty default instances, so TelemetryData
        // always gets non-null values for these two. homeLoadMonitor is passed through and may
        // stay null.
        var atsTelemetry1 = atsTelemetry ?? new AutomaticTransferSwitch();
        var hemTelemetry1 = hemTelemetry ?? new HomeEnergyMonitor();

        // A new message id is made on every call, so two messages built from the same inputs still
        // have different ids.
        var guid = Guid.NewGuid();
        var utcTime = DateTimeOffset.UtcNow;

        // Generate Data
        var data = new TelemetryData(telemetry, DeviceStatus.Operational, atsTelemetry1, hemTelemetry1, homeLoadMonitor);

        // The timestamp is the creation instant in Unix milliseconds, not a time taken from any of
        // the inputs.
        return new SelmelixDeviceTelemetry(data, deviceId, guid, utcTime.ToUnixTimeMilliseconds());
    }


    /// <summary>
    /// Each component's readings are flattened across all messages in the batch and handed to the
    /// matching SelmelixTelemetryHelper method together with intervalInMinutes. The Where filters
    /// drop messages whose collection or monitor is null, so a component that is missing from some
    /// samples only counts the samples that have it. An empty batch still produces a result object.
    /// </summary>
    public static SelmelixDeviceIntervalTelemetry CreateSelmelixTelemetryInInterval(Guid deviceId,
        IReadOnlyCollection<SelmelixDeviceTelemetry> selmelixDeviceTelemetryList, string timeZone, int intervalInMinutes = 15)
    {
        // Energy Storage System
        var essList = selmelixDeviceTelemetryList
            .Where(b => b.Data.Selmelix.Battery != null)
            .SelectMany(x => x.Data.Selmelix.Battery)
            .ToList();

        // Calculate energy In Interval
        var essEnergyInfo = SelmelixTelemetryHelper.GetEssInInterval(essList, intervalInMinutes);

        // The same flattened EV list feeds both the AC and the DC interval calculation.
        var evList = selmelixDeviceTelemetryList
            .Where(b => b.Data.Selmelix.ElectricVehicle != null)
            .SelectMany(x => x.Data.Selmelix.ElectricVehicle)
            .ToList();

        // Electrical Vehicle Charger
        var evEnergyInfoAc = SelmelixTelemetryHelper.GetEvAcInInterval(evList, intervalInMinutes);

        // Electrical Vehicle Charger
        var evEnergyInfoDc = SelmelixTelemetryHelper.GetEvDcInInterval(evList, intervalInMinutes);

        // Home Energy Monitor
        var hemList = selmelixDeviceTelemetryList
            .Where(b => b.Data.HomeEnergyMonitor != null)
            .Select(x => x.Data.HomeEnergyMonitor)
            .ToList();
        var hemEnergyInfo = SelmelixTelemetryHelper.GetHemInInterval(hemList, intervalInMinutes);

        // Home load Energy Info
        var homeLoadList = selmelixDeviceTelemetryList
            .Where(b => b.Data.HomeLoadMonitor != null)
            .Select(x => x.Data.HomeLoadMonitor)
            .ToList();
        var homeLoadEnergyInfo = SelmelixTelemetryHelper.GetHomeLoadInInterval(homeLoadList, intervalInMinutes);

        // Solar Panel Energy Info
        var solarPanelList = selmelixDeviceTelemetryList
            .Where(b => b.Data.Selmelix.PhotoVoltaic != null)
            .SelectMany(x => x.Data.Selmelix.PhotoVoltaic)
            .ToList();
        var solarPanelEnergyInfo = SelmelixTelemetryHelper.GetPvInInterval(solarPanelList, intervalInMinutes);

        // PV input energy is divided by 1000 before the rate is applied. For example, In = 4500
        // gives 4.5 × rate, rounded to 2 places. The CO2 figure below follows the same pattern.
        var energySavingRate = SelmelixTelemetryHelper.Round(solarPanelEnergyInfo.In / 1000 * SimulatorHelperValues.EnergySavingRate(), 2);
        var co2InKiloGramsRate =
            SelmelixTelemetryHelper.Round(solarPanelEnergyInfo.In / 1000 * SimulatorHelperValues.Co2InKiloGramsRate(), 2);

        var utcTime = DateTimeOffset.UtcNow;
        // The zoned time and the Unix timestamp are both derived from the same utcTime, so they
        // describe the same instant.
        var dateTimeInMessage = utcTime.ToZonedDateTime(timeZone);
        var metersInInterval = new MetersInInterval(hemEnergyInfo, intervalInMinutes, essEnergyInfo, co2InKiloGramsRate, energySavingRate, evEnergyInfoAc, evEnergyInfoDc, homeLoadEnergyInfo, solarPanelEnergyInfo);
        return new SelmelixDeviceIntervalTelemetry(deviceId, Guid.NewGuid(), dateTimeInMessage, metersInInterval, utcTime.ToUnixTimeMilliseconds());
    }


    /// <summary>
    /// Builds a day's totals from generated values rather than from samples. Each power figure is
    /// turned into energy over SecondsInDay (86400), and MinutesInDay (1440) is reported as the
    /// interval length. Both timestamps come from dateTimeInMessage, so callers can produce entries
    /// for past days.
    /// </summary>
    public static SelmelixDeviceIntervalTelemetry CreateSelmelixTelemetryInIntervalPerDay(Guid deviceId,
        DateTimeOffset dateTimeInMessage, string timeZone)
    {
        const int MinutesInDay = 24 * 60;
        const int SecondsInDay = MinutesInDay * 60;

        // Energy storage system
        var essEnergyDischarge = SelmelixTelemetryHelper.Round(
            SimulatorHelperValues.Energy(SimulatorHelperValues.EssPowerDischarge(), SecondsInDay), 2);

        var essEnergy = SelmelixTelemetryHelper.Round(
            SimulatorHelperValues.Energy(SimulatorHelperValues.EssPower(), SecondsInDay), 2);

        // The first constructor argument is what is later read back as In, as the HEM and PV
        // readings below show.
        var essEnergyInfo = new EnergyReadingsType(essEnergyDischarge, essEnergy);


        // Electrical Vehicle Charger
        var evEnergyInfoAc = new EnergyReadingsType(null,
            SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(SimulatorHelperValues.AcPower(), SecondsInDay), 2));

        var evEnergyAc = SelmelixTelemetryHelper.Round(
            SimulatorHelperValues.Energy(SimulatorHelperValues.DcPower(), SecondsInDay), 2);
        var evEnergyDc = SelmelixTelemetryHelper.Round(
            SimulatorHelperValues.Energy(SimulatorHelperValues.DcPower(), SecondsInDay), 2);
        var evEnergyInfoDc = new EnergyReadingsType(evEnergyAc, evEnergyDc);

        // The HEM reading only has its first value set; its In is reused as the home-load
        // delivered figure.
        var hemEnergyInfo = new EnergyReadingsType(
            SelmelixTelemetryHelper.Round(SimulatorHelperValues.Energy(SimulatorHelperValues.HemPower(), SecondsInDay), 2),
            null);

        // Home load Energy Info
        var received = SelmelixTelemetryHelper.Round(
            SimulatorHelperValues.Energy(SimulatorHelperValues.AcPower(), SecondsInDay), 2);
        var delivered = hemEnergyInfo.In;
        // The home-load total is the sum of the AC-derived received energy and the HEM In value.
        var homeLoadEnergyInfo = new EnergyReadingsType(null, received + delivered);

        // Solar Panel Energy Info
        var solarPanelEnergyInfo = new EnergyReadingsType(
            SimulatorHelperValues.PvPower() * SimulatorHelperValues.HoursSunLightPerDay(), null);

        var energySavingRate =
            SelmelixTelemetryHelper.Round((solarPanelEnergyInfo.In / 1000 * SimulatorHelperValues.EnergySavingRate()) ??
                                       null, 2);
        var co2InKiloGramsRate =
            SelmelixTelemetryHelper.Round((solarPanelEnergyInfo.In / 1000 * SimulatorHelperValues.Co2InKiloGramsRate()) ??
                                       null, 2);

        var dateTimeFormat = dateTimeInMessage.ToZonedDateTime(timeZone);
        var metersInInterval1 = new MetersInInterval(hemEnergyInfo, MinutesInDay, essEnergyInfo, co2InKiloGramsRate, energySavingRate,
            evEnergyInfoAc, evEnergyInfoDc, homeLoadEnergyInfo, solarPanelEnergyInfo);

        return new SelmelixDeviceIntervalTelemetry(deviceId, Guid.NewGuid(), dateTimeFormat, metersInInterval1,
            dateTimeInMessage.ToUnixTimeMilliseconds());
    }


    /// <summary>
    /// Produces an ATS with one relay, "RELAY1", carrying the given operation state. Only
    /// L1Current, Voltage and Relays are set.
    /// </summary>
    public static IAutomaticTransferSwitch CreateTelemetryAutomaticTransferSwitch(OperationState operationState)
    {
        var relay = new Relay("RELAY1", operationState);
        return new AutomaticTransferSwitch
        {
            L1Current = SimulatorHelperValues.AtsCurrent(),
            Voltage = SimulatorHelperValues.AtsVoltage(),
            Relays = new List<Relay> { relay }
        };
    }

    /// <summary>
    /// Only an explicit true selects the discharge values; null and false both give charging
    /// readings. Power is computed from the selected current and voltage, so the three stay
    /// consistent. The result is always a single-entry list with id "ESS".
    /// </summary>
    public static IReadOnlyList<IEnergyStorageSystem> CreateTelemetryEnergyStorageSystem(
        bool? alterTelemetryIsBatteryDischarging = null)
    {
        var essVoltage = alterTelemetryIsBatteryDischarging == true
            ? SimulatorHelperValues.EssVoltageDischarge()
            : SimulatorHelperValues.EssVoltage();
        var essCurrent = alterTelemetryIsBatteryDischarging == true
            ? SimulatorHelperValues.EssCurrentDischarge()
            : SimulatorHelperValues.EssCurrent();
        var essPower = SimulatorHelperValues.Power(essCurrent, essVoltage);
        var essSoc = alterTelemetryIsBatteryDischarging == true
            ? SimulatorHelperValues.EssSocDischarge()
            : SimulatorHelperValues.EssSoc();
        var chargingState = alterTelemetryIsBatteryDischarging == true
            ? ChargingState.Discharging
            : ChargingState.Charging;
        var essTemperature = SimulatorHelperValues.EssTemperature();

        var result = new List<EnergyStorageSystem>();
        result.Add(new EnergyStorageSystem(
            chargingState: chargingState,
            id: "ESS",
            current: essCurrent,
            sOC: essSoc,
            temp: essTemperature,
            power: essPower,
            voltage: essVoltage));

        return result;
    }

    /// <summary>
    /// The max and min grid currents come from two separate calls. Power is computed from the
    /// larger of the two, so it matches the higher current. The currents and the power are rounded
    /// to 2 places; voltage and temperature are not.
    /// </summary>
    public static IHomeEnergyMonitor CreateTelemetryHomeEnergyMonitor()
    {
        var iGridMax = SimulatorHelperValues.HemCurrent();
        var iGridMin = SimulatorHelperValues.HemCurrent();
        var voltage = SimulatorHelperValues.HemVoltage();
        var powerImport = SimulatorHelperValues.Power(Math.Max(iGridMax, iGridMin), voltage);
        var temperature = SimulatorHelperValues.HemTemperature();
        var homeEnergyMonitor =
            new HomeEnergyMonitor(
                l1Current: SelmelixTelemetryHelper.Round(iGridMax, 2),
                l2Current: SelmelixTelemetryHelper.Round(iGridMin, 2),
                power: SelmelixTelemetryHelper.Round(powerImport, 2),
                temperature: temperature,
                voltage: voltage);

        return homeEnergyMonitor;
    }

    /// <summary>
    /// Power is derived from the generated current and voltage, so the three values agree.
    /// </summary>
    public static HomeLoadMonitor CreateTelemetryHomeLoadMonitor()
    {
        var current = SimulatorHelperValues.HomeCurrent();
        var voltage = SimulatorHelperValues.HomeVoltage();
        var power = SimulatorHelperValues.Power(current, voltage);
        var homeLoadMonitor =
            new HomeLoadMonitor(
                current: current,
                power: power,
                voltage: voltage);

        return homeLoadMonitor;
    }

    /// <summary>
    /// PUC1 copies every value from PUC0, so the two converters always report identical AC readings
    /// and direction.
    /// </summary>
    public static List<Puc> CreateTelemetryPucs()
    {
        var puc0 = new Puc(id: "PUC0", acCurrent: SimulatorHelperValues.AcCurrent(),
            acVoltage: SimulatorHelperValues.AcVoltage(),
            direction: Puc5Direction.AcToDc, frequency: SimulatorHelperValues.AcFrequency());
        var puc1 = new Puc(id: "PUC1", acCurrent: puc0.AcCurrent,
            acVoltage: puc0.AcVoltage,
            direction: puc0.Direction, frequency: puc0.Frequency);
        return new List<Puc> { puc0, puc1 };
    }

    /// <summary>
    /// Apparent power is voltage × current rounded to 2 places; the active/reactive split is
    /// derived from that rounded value. The positional nulls leave the other PhotoVoltaic fields
    /// unset.
    /// </summary>
    public static IReadOnlyList<IPhotoVoltaic> CreateTelemetrySolarPanel()
    {
        var pvVoltage = SimulatorHelperValues.PvVoltage();
        var pvCurrent = SimulatorHelperValues.PvCurrent();
        var power = SelmelixTelemetryHelper.Round(pvVoltage * pvCurrent, 2);
        var activeReactivePower = SimulatorHelperValues.PvActiveReactivePower(power);

        var photoVoltaic = new PhotoVoltaic(CommunicationState.Online,
            "PV",
            SelmelixTelemetryHelper.Round(activeReactivePower.activePower, 2),
            pvCurrent,
            null,
            null,
            null,
            power,
            null,
            SelmelixTelemetryHelper.Round(activeReactivePower.reactivePower, 2),
            null,
            pvVoltage);

        return new List<IPhotoVoltaic> { photoVoltaic };
    }

    /// <summary>
    /// Two fixed sensors, AIRIN and AIROUT, each with its own generated reading.
    /// </summary>
    public static List<Temperature> CreateTelemetryTemperature()
    {
        return new List<Temperature>
        {
            new(id: "AIRIN",
                temp: SimulatorHelperValues.TemperatureIn()),
            new(id: "AIROUT",
                temp: SimulatorHelperValues.TemperatureOut())
        };
    }


    /// <summary>
    /// Returns null if either input is missing. Otherwise it takes soc percent of the capacity: soc
    /// 80 with 13500 Wh gives 80 × 13500 / 100 = 10800.
    /// </summary>
    public static double? EnergyRemainingInWattHour(double? batteryCapacityInWh, double? soc)
    {
        if (batteryCapacityInWh == null || soc == null)
        {
            return null;
        }

        // Formula: SoC = Energy Remaining (in Wh) / Battery Capacity (in Wh) x 100%
        return SelmelixTelemetryHelper.Round(soc.Value * batteryCapacityInWh.Value / 100, 2);
    }

    /// <summary>
    /// Scales the remaining energy to kWh and divides by the 0.66667 discharge factor. For example,
    /// soc 50 with 10000 Wh gives 50 × 10000 / 1000 / 100 = 5, and 5 / 0.66667 ≈ 7.5 after
    /// rounding.
    /// </summary>
    public static double? PowerReserveInHours(double? batteryCapacityInWh, double? soc)
    {
        if (batteryCapacityInWh == null || soc == null)
        {
            return null;
        }

        // Formula: SoC = Energy Remaining (in Wh) / Battery Capacity (in Wh) x 100%
        const double discharge2C = 0.66667;
        return SelmelixTelemetryHelper.Round(soc.Value * batteryCapacityInWh.Value / 1000 / 100 / discharge2C, 2);
    }

    /// <summary>
    /// Charging adds increment and supercharging adds superChargingIncrement, which defaults to 0
    /// and so leaves energy flat unless supplied. Only discharging is clamped, and only at 0. Null
    /// or any other state returns the input unchanged but rounded.
    /// </summary>
    public static decimal GetEnergyIncrement(EvChargingState? chargingState, decimal energy, decimal increment,
        decimal superChargingIncrement = 0)
    {
        var newEnergy = energy;

        switch (chargingState)
        {
            case EvChargingState.Charging:
                newEnergy = energy + increment;
                break;
            case EvChargingState.Supercharging:
                newEnergy = energy + superChargingIncrement;
                break;
            case EvChargingState.Discharging:
                // Example: energy 1.5 with increment 2 gives max(-0.5, 0) = 0.
                newEnergy = Math.Max(energy - increment, 0);
                break;
        }

        // Math.Round on a decimal uses banker's rounding by default, so 2.345 becomes 2.34.
        return Math.Round(newEnergy, 2);
    }

    /// <summary>
    /// Same state rules as GetEnergyIncrement, but the result is kept within 0..100 in both
    /// directions. For example, soc 98 charging by 5 gives 100, and soc 3 discharging by 5 gives 0.
    /// </summary>
    public static decimal GetSocIncrement(EvChargingState? chargingState, decimal soc, decimal increment,
        decimal superChargingIncrement = 0)
    {
        var newSoc = soc;

        switch (chargingState)
        {
        case EvChargingState.Charging:
            newSoc = Math.Min(soc + increment, 100);
            break;
        case EvChargingState.Supercharging:
            newSoc = Math.Min(soc + superChargingIncrement, 100);
            break;
        case EvChargingState.Discharging:
            newSoc = Math.Max(soc - increment, 0);
            break;
        }

        return Math.Round(newSoc, 2);
    }
}
