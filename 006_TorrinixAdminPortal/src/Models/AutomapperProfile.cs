/*
 * Registers the AutoMapper profile that converts device, control, telemetry, application,
 * firmware, user and configuration objects into the portal's view and filter models, and maps the
 * configuration models both ways. Every rule is declared once in the constructor. AutoMapper reads
 * the rules when the profile is loaded into its configuration, and each Map call follows them
 * afterwards. Members that no rule names are copied between same-named properties by AutoMapper's
 * conventions. Several maps depend on others: the paged-result maps reuse the element maps, and
 * the configuration subsystem declares separate maps for each direction.
 */
using AutoMapper;
using Torrinix.Actors.Companies.Support;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.AutomaticTransferSwitches;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Activities;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.Actors.Devices.Selmelix.Edges;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.Devices.ElectricVehicles;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.HomeEnergyMonitor;
using Torrinix.Actors.Devices.SolarPanels;
using Torrinix.Actors.Devices.Transformer;
using Torrinix.Actors.Devices.UninterruptiblePowerSupplies;
using Torrinix.Actors.Groups;
using Torrinix.Actors.HesApplications;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Optimizer;
using Torrinix.AdminPortal.Models.Filters;
using Torrinix.AdminPortal.Models.Notification;
using Torrinix.AdminPortal.Services.Extensions;
using Torrinix.AdminPortal.Utils.Extensions;
using Torrinix.AdminPortal.Utils.Models;
using Torrinix.Graph.Responses;
using Torrinix.Principals.Users;
using System.Globalization;
using Torrinix.Actors.Devices.Selmelix.Controls;

namespace Torrinix.AdminPortal.Models;

using HesApplicationInstallation = Torrinix.Actors.HesApplications.HesApplicationInstallation;

using IEnergyStorageSystem = Torrinix.Actors.Devices.Selmelix.Components.IEnergyStorageSystem;

public partial class AutoMapperProfile : Profile
{
    /// <summary>
    /// All maps are declared here, so adding, renaming or removing a property on any listed model
    /// means updating its ForMember or ForCtorParam entry in this constructor.
    /// </summary>
    public AutoMapperProfile()
    {
        #region Device Management

        // Missing pieces of a device fall back instead of failing. A null serial number or address
        // becomes an empty string. A null status shows as Offline with Offline's color, and
        // SubStatus stays null. The geo-position converter receives the whole device rather than a
        // single field.
        CreateMap<SelmelixDevice, Device>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.FirmwareVersion, opt => opt.MapFrom(src => GetCurrentVersionFromFirmware(src.Firmware)))
            .ForMember(dest => dest.SerialNumber, opt => opt.MapFrom(src => src.SerialNumber ?? string.Empty))
            .ForMember(dest => dest.TimeZone, opt => opt.MapFrom(src => GetTimeZone(src.Configuration)))
            .ForMember(dest => dest.Location, opt => opt.MapFrom(src => src.Address != null ? src.Address.FullAddress : string.Empty))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.DeviceStatus != null ? src.DeviceStatus.DeviceStatus.ToString() : DeviceStatus.Offline.ToString()))
            .ForMember(dest => dest.StatusColor, opt => opt.MapFrom(src => src.DeviceStatus != null ? src.DeviceStatus.DeviceStatus.Color() : DeviceStatus.Offline.Color()))
            .ForMember(dest => dest.SubStatus, opt => opt.MapFrom(src => src.DeviceStatus != null ? src.DeviceStatus.DegradedStatus.ToString() : null))
            .ForMember(dest => dest.LastUpdateDateTimeUtc, opt => opt.ConvertUsing(new DateTimeConvertor(), src => src.DeviceStatus != null ? src.DeviceStatus.LastUpdateDate : null))
            .ForMember(dest => dest.GeoPosition, opt => opt.ConvertUsing(new GeoPositionConvertor(), src => src))
            ;

        // Only the page of results is configured here; paging fields with matching names are
        // copied by convention. Each element uses the SelmelixDevice map above.
        CreateMap<PagedResult<SelmelixDevice>, PagedResult<Device>>()
            .ForMember(dest => dest.Results, opt => opt.MapFrom(src => src.Results));

        // Source is the name of the component that raised the event, read through src.Component.
        // Code takes the event's actual value, not a separate code field.
        CreateMap<IEventData, DeviceEvent>()
            .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.ActualValue))
            .ForMember(dest => dest.ID, opt => opt.MapFrom(src => src.EventId))
            .ForMember(dest => dest.Source, opt => opt.MapFrom(src => src.Component.Name))
            .ForMember(dest => dest.Cleared, opt => opt.MapFrom(src => src.Cleared))
            .ForMember(dest => dest.Timestamp, opt => opt.MapFrom(src => src.Timestamp))
            .ForMember(dest => dest.TriggerType, opt => opt.MapFrom(src => src.Trigger));

        // Registered as a type map so that any member typed as a sampled value is reduced to its
        // decimal Value when the destination member is a decimal.
        CreateMap<ITelemetrySampledValue, decimal>()
            .ConvertUsing(src => src.Value);


        // A null category falls back to Categories.Basic and a null app type to
        // HesApplicationType.Local. Developer is chosen by a case-insensitive substring test on
        // the application name, so any name containing the fixed marker gets the first label and
        // every other name gets the second.
        CreateMap<HesApplication, Application>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.AboutInfo, opt => opt.ConvertUsing(new CulturableMapper(), src => src.LocalizedDescription))
            .ForMember(dest => dest.Catagory, opt => opt.MapFrom(src => src.Category ?? Categories.Basic))
            .ForMember(dest => dest.AppType, opt => opt.MapFrom(src => src.AppType ?? HesApplicationType.Local))
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))
            .ForMember(dest => dest.Developer, opt => opt.MapFrom(src => src.Name.Contains("Torronix", StringComparison.OrdinalIgnoreCase) ? "Torronix" : "selmelix"));

        // The trial start and end dates are read from src.Configuration.Definition and the
        // installed flag from src.Configuration. Install and uninstall dates are copied as they
        // are. Price is formatted by the same number converter that the version map uses.
        CreateMap<HesApplicationInstallation, AppInstallation>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.ApplicationId, opt => opt.MapFrom(src => src.ApplicationId))
            .ForMember(dest => dest.VersionId, opt => opt.MapFrom(src => src.VersionId))
            .ForMember(dest => dest.InstalledDateTime, opt => opt.MapFrom(src => src.InstallDate))
            .ForMember(dest => dest.UninstalledDateTime, opt => opt.MapFrom(src => src.UninstallDate))
            .ForMember(dest => dest.TrialStartDateUtc, opt => opt.ConvertUsing(new NullableDateTimeOffsetConvertor(), src => src.Configuration.Definition.TrialStartDate))
            .ForMember(dest => dest.TrialEndDateUtc, opt => opt.ConvertUsing(new NullableDateTimeOffsetConvertor(), src => src.Configuration.Definition.TrialEndDate))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.Status))
            .ForMember(dest => dest.IsInstalled, opt => opt.MapFrom(src => src.Configuration.IsInstalled))
            .ForMember(dest => dest.Price, opt => opt.ConvertUsing(new FormattedNumberConvertor(), src => src.Price))
            ;


        // Dependency lists go through dedicated converters: firmware dependencies, hardware
        // dependency strings and supported device models each have their own. The release date
        // uses the HES-specific date converter rather than the general DateTimeConvertor.
        CreateMap<HesApplicationVersion, ApplicationVersion>()
            .ForMember(dest => dest.ApplicationId, opt => opt.MapFrom(src => src.ApplicationId))
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.VersionNumber, opt => opt.MapFrom(src => src.VersionNumber))
            .ForMember(dest => dest.Trial, opt => opt.MapFrom(src => src.Trial))
            .ForMember(dest => dest.ReleaseDate, opt => opt.ConvertUsing(new TorrinixHesDateTimeConvertor(), src => src.ReleaseDate))
            .ForMember(dest => dest.Price, opt => opt.ConvertUsing(new FormattedNumberConvertor(), src => src.Price))
            .ForMember(dest => dest.FirmwareRequirments, opt => opt.ConvertUsing(new SupportedFirmwaresConverter(), src => src.FirmwareDependencies))
            .ForMember(dest => dest.HardwareRequirments, opt => opt.ConvertUsing(new SupportedStringsConverter(), src => src.HardwareDependencies))
            .ForMember(dest => dest.SelmelixModelsSupport, opt => opt.ConvertUsing(new SupportedModelsConverter(), src => src.DeviceModels));

        #endregion Device Management

        #region Controls

        // IsCanceling is always false in this map. Duration is 0 when the control has no interval.
        // Import and export curtailment are both read from the same parameter list, using the
        // Consumption and Export restriction types respectively.
        CreateMap<IControl, Control>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.Source, opt => opt.MapFrom(src => src.EventSource))
            .ForMember(dest => dest.Description, opt => opt.MapFrom(src => src.Description ?? string.Empty))
            .ForMember(dest => dest.Priority, opt => opt.MapFrom(src => src.Primacy))
            .ForMember(dest => dest.EndDateUtc, opt => opt.MapFrom(src => GetEndDate(src)))
            .ForMember(dest => dest.Curves, opt => opt.ConvertUsing(new ListConvertor<ICurve, ICurve>(), src => src.Curves))
            .ForMember(dest => dest.Parameters, opt => opt.ConvertUsing(new ListConvertor<IParameter, IParameter>(), src => src.Parameters))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(src => GetControlStatus(src.Status)))
            .ForMember(dest => dest.IsCanceling, opt => opt.MapFrom(src => false))
            .ForMember(dest => dest.Duration, opt => opt.MapFrom(src => src.Interval == null ? 0 : src.Interval.Duration))
            .ForMember(dest => dest.CurtailmentImport, opt => opt.MapFrom(src => src.Parameters.GetGridCurtailed(RestrictionType.Consumption)))
            .ForMember(dest => dest.Value, opt => opt.MapFrom(src => src.Parameters.GetControlValue()))
            .ForMember(dest => dest.CurtailmentExport, opt => opt.MapFrom(src => src.Parameters.GetGridCurtailed(RestrictionType.Export)));

        // A scheduled control wraps a control, so most fields come from src.Control. Only
        // IsDefault (true) marks it as a default control.
        CreateMap<IScheduledControl, Control>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Control.Id))
            .ForMember(dest => dest.IsDefault, opt => opt.MapFrom(src => src.Control.IsDefault == true))
            .ForMember(dest => dest.Source, opt => opt.MapFrom(src => src.Control.EventSource))
            .ForMember(dest => dest.StartDateUtc, opt => opt.MapFrom(src => src.Start.UtcDateTime))
            .ForMember(dest => dest.EndDateUtc, opt => opt.MapFrom(src => GetEndDate(src.Control)))
            .ForMember(dest => dest.StartDateUtcUi, opt => opt.MapFrom(src => src.Start.UtcDateTime))
            .ForMember(dest => dest.EndDateUtcUi, opt => opt.MapFrom(src => src.End.ToDateTime()))
            .ForMember(dest => dest.Description, opt => opt.MapFrom(src => src.Control.Description ?? string.Empty))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(src => GetControlStatus(src.Control.Status)))
            .ForMember(dest => dest.Priority, opt => opt.MapFrom(src => src.Control.Primacy))
            .ForMember(dest => dest.Duration, opt => opt.MapFrom(src => src.Control.Interval == null ? 0 : src.Control.Interval.Duration))
            .ForMember(dest => dest.CurtailmentImport, opt => opt.MapFrom(src => src.Control.Parameters.GetGridCurtailed(RestrictionType.Consumption)))
            .ForMember(dest => dest.CurtailmentExport, opt => opt.MapFrom(src => src.Control.Parameters.GetGridCurtailed(RestrictionType.Export)));

        #endregion Controls

        #region Devices Details

        // DurationValue is the time from the start date to the transaction timestamp, in seconds,
        // or null when there is no start date. For example, a start at 10:00:00 and a timestamp at
        // 10:30:00 give 1800. Each meter field looks up one measurand. Energy and power pass 1000
        // as the third argument to GetMeasurand, and the other fields pass 1.
        CreateMap<ITransactionEventMeterData, DeviceMeterValue>()
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.TransactionType))
            .ForMember(dest => dest.DurationValue, opt => opt.ConvertUsing(new NullableDoubleConvertor(), src => src.StartDate != null ? (src.TransactionTimestamp - src.StartDate.Value).TotalSeconds : (double?)null))
            .ForMember(dest => dest.TransactionId, opt => opt.MapFrom(src => src.TransactionId))
            .ForMember(dest => dest.TransactionTimestamp, opt => opt.MapFrom(src => src.TransactionTimestamp))
            .ForMember(dest => dest.CurrentValue, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.CurrentImport, 1m)))
            .ForMember(dest => dest.StateOfCharge, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.SoC, 1m)))
            .ForMember(dest => dest.EnergyValue, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.EnergyActiveImportRegister, 1000m)))
            .ForMember(dest => dest.LimitValue, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.CurrentOffered, 1m)))
            .ForMember(dest => dest.PowerValue, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.PowerActiveImport, 1000m)))
            .ForMember(dest => dest.VoltageValue, opt => opt.ConvertUsing(new NullableDecimalConvertor(), src => GetMeasurand(src, Measurand.Voltage, 1m)))
            ;

        // When the response carries no time zone, TimeZone falls back to "America/Toronto", and
        // the same fallback is used to compute LastHeartBeat. SubStatus is filled only while the
        // device is Degraded. In every other state it is null, even if a degraded status value is
        // present.
        CreateMap<IDeviceDetailsResponse, DeviceDetail>()
            .ForMember(dest => dest.Location, opt => opt.MapFrom(src => src.Address))
            .ForMember(dest => dest.TimeZone, opt => opt.MapFrom(src => src.TimeZone ?? "America/Toronto"))
            .ForMember(dest => dest.SerialNumber, opt => opt.MapFrom(src => src.SerialNumber))
            .ForMember(dest => dest.Status, opt => opt.MapFrom(src => src.Status.DeviceStatus.ToString()))
            .ForMember(dest => dest.SubStatus, opt => opt.MapFrom(src => src.Status.DeviceStatus == DeviceStatus.Degraded ? src.Status.DegradedStatus.ToString() : null))
            .ForMember(dest => dest.StatusColor, opt => opt.MapFrom(src => src.Status.DeviceStatus.Color()))
            .ForMember(dest => dest.LastHeartBeat, opt => opt.MapFrom(src => DateTimeExtensions.GetDeviceLocalTime(src.LastHeartbeatDate, src.TimeZone ?? "America/Toronto")))
            .ForMember(dest => dest.LastHeartBeatStr, opt => opt.MapFrom(src => DateTimeExtensions.GetDeviceLocalTimeString(src.LastHeartbeatDate, "ddd, MMM dnn yyyy", src.TimeZone)))
            .ForMember(dest => dest.BootTimeDays, opt =>
            {
                // The three uptime fields are the days, hours and minutes parts of one uptime, shown
                // one after the other ("3 days 4 hrs 5 minutes").
                opt.MapFrom(src => (DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(src.LastBootDate)).Days.ToString("N0", CultureInfo.CurrentCulture));
            })
            .ForMember(dest => dest.BootTimeHours, opt =>
            {
                // Hours is the hours component of the elapsed span (0 to 23), not the total hours.
                // For example, an uptime of 3 days 4 hours 5 minutes gives Days 3, Hours 4 and
                // Minutes 5. "N0" formats the number with no decimals and with the current
                // culture's digit grouping.
                opt.MapFrom(src => (DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(src.LastBootDate)).Hours.ToString("N0", CultureInfo.CurrentCulture));
            })
            .ForMember(dest => dest.BootTimeMinutes, opt =>
            {
                // Minutes is likewise the 0 to 59 component. Each of the three fields reads
                // DateTimeOffset.UtcNow again, and LastBootDate is interpreted as Unix seconds.
                opt.MapFrom(src => (DateTimeOffset.UtcNow - DateTimeOffset.FromUnixTimeSeconds(src.LastBootDate)).Minutes.ToString("N0", CultureInfo.CurrentCulture));
            })
            .ForMember(dest => dest.Firmware, opt => opt.MapFrom(src => GetDeviceFirmware(src.Firmware)))
            .ForMember(dest => dest.Model, opt => opt.MapFrom(src => src.Model));


        // DateTime is stamped with the local clock at mapping time and does not come from the
        // subscription data. FirmwareName takes the firmware Type.
        CreateMap<SubscriptionInfoFirmware, NotificationFirmwareUIMessage>()
            .ForMember(dest => dest.ActorName, opt => opt.MapFrom(src => src.ActorName))
            .ForMember(dest => dest.FirmwareVersion, opt => opt.MapFrom(src => src.FirmwareInfo.Version))
            .ForMember(dest => dest.FirmwareName, opt => opt.MapFrom(src => src.FirmwareInfo.Type))
            .ForMember(dest => dest.FirmwareStatus, opt => opt.MapFrom(src => src.FirmwareStatusResult))
            .ForMember(dest => dest.DateTime, opt => opt.MapFrom(src => DateTime.Now))
            ;

		// Like the firmware notification, this message takes its time from DateTime.Now when it is
		// mapped. The two device counts come from src.UpdateInfo.
		CreateMap<SubscriptionInfoSupport, NotificationSupportUIMessage>()
            .ForMember(dest => dest.ActorName, opt => opt.MapFrom(src => src.ActorName))
            .ForMember(dest => dest.NumberOfDevicesNotUpdated, opt => opt.MapFrom(src => src.UpdateInfo.NumberOfDevicesNotUpdated))
            .ForMember(dest => dest.NumberOfDevicesUpdated, opt => opt.MapFrom(src => src.UpdateInfo.NumberOfDevicesUpdated))
            .ForMember(dest => dest.DateTime, opt => opt.MapFrom(src => DateTime.Now))
            ;

		// Power fields are turned into kilowatt strings by WattsToKiloWattsStr. HomePower is null
		// when there is no home load monitor. Each charging state is taken from the first vehicle
		// of the matching type (AC or DC). It is null when no vehicle of that type exists or the
		// vehicle list is absent, and it is then passed through the OCPP state mapper.
		CreateMap<ISelmelixDeviceTelemetryView, DeviceEnergy>()
            .ForMember(dest => dest.PvPower, opt => opt.MapFrom(src => src.Pv.WattsToKiloWattsStr()))
            .ForMember(dest => dest.EvDcPower, opt => opt.MapFrom(src => src.EvDc.WattsToKiloWattsStr()))
            .ForMember(dest => dest.EvAcPower, opt => opt.MapFrom(src => src.EvAc.WattsToKiloWattsStr()))
            .ForMember(dest => dest.HomePower, opt => opt.MapFrom(src => src.HomeLoadMonitor != null ? MathExtension.WattsToKiloWattsStr(src.HomeLoadMonitor.Power) : null))
            .ForMember(dest => dest.EvDcStateOfCharge, opt => opt.MapFrom(src => src.EvDcSoc))
            .ForMember(dest => dest.EvAcChargingState, opt => opt.ConvertUsing(new OCPPStateMapper<ChargingState?>(), src => src.Selmelix != null && src.Selmelix.ElectricVehicle != null ? src.Selmelix.ElectricVehicle.Where(e => e.Type == EvType.AC).Select(e => e.ChargingState).FirstOrDefault() : null))
            .ForMember(dest => dest.EvDcChargingState, opt => opt.ConvertUsing(new OCPPStateMapper<ChargingState?>(), src => src.Selmelix != null && src.Selmelix.ElectricVehicle != null ? src.Selmelix.ElectricVehicle.Where(e => e.Type == EvType.DC).Select(e => e.ChargingState).FirstOrDefault() : null))
            .ForMember(dest => dest.GridPower, opt => opt.MapFrom(src => src.Grid.WattsToKiloWattsStr()))
            .ForMember(dest => dest.BlackoutMode, opt => opt.MapFrom(src => src.BlackoutMode))
            .ForMember(dest => dest.ChargingWithSun, opt => opt.MapFrom(src => src.ChargingSun))
            .ForMember(dest => dest.PowerBoostMode, opt => opt.MapFrom(src => src.PowerBoost))
            .ForMember(dest => dest.V2H, opt => opt.MapFrom(src => src.V2h))
            .ForMember(dest => dest.NetZero, opt => opt.MapFrom(src => src.NetZero.HasValue ? src.NetZero.Value.ToString("0") : null))
            .ForMember(dest => dest.BatteryPower, opt => opt.MapFrom(src => src.Battery.WattsToKiloWattsStr()))
            .ForMember(dest => dest.BatteryState, opt => opt.MapFrom(src => src.BatteryMode))
            .ForMember(dest => dest.PvState, opt => opt.MapFrom(src => src.PvState))
            .ForMember(dest => dest.BatterySoc, opt => opt.MapFrom(src => src.BatterySoc.HasValue ? src.BatterySoc.Value.ToString("0") : string.Empty))
            .ForMember(dest => dest.GridCurtailedImport, opt => opt.MapFrom(src => src.Selmelix.ActiveControls.GetGridCurtailed(RestrictionType.Consumption)))
            .ForMember(dest => dest.GridCurtailedExport, opt => opt.MapFrom(src => src.Selmelix.ActiveControls.GetGridCurtailed(RestrictionType.Export)))
            ;

        // Only the paging fields need explicit rules here: RowsPerPage becomes PageSize and Token
        // becomes ContinuationToken.
        CreateMap<DeviceActivityFilter, SelmelixActivityLogFilter>()
            .ForMember(dest => dest.PageSize, opt => opt.MapFrom(src => src.RowsPerPage))
            .ForMember(dest => dest.ContinuationToken, opt => opt.MapFrom(src => src.Token))
            ;

        // Sort direction is inverted: IsSerialAscOrder true gives InDescOrder false. The date
        // range comes from the last-update start and end, and ZipCode feeds PostalCode.
        CreateMap<DeviceFilter, SelmelixListFilter>()
            .ForMember(dest => dest.PageSize, opt => opt.MapFrom(src => src.RowsPerPage))
            .ForMember(dest => dest.ContinuationToken, opt => opt.MapFrom(src => src.Token))
            .ForMember(dest => dest.City, opt => opt.MapFrom(src => src.City))
            .ForMember(dest => dest.DegradedStatus, opt => opt.MapFrom(src => src.SubStatus))
            .ForMember(dest => dest.DeviceStatus, opt => opt.MapFrom(src => src.Status))
            .ForMember(dest => dest.FromDate, opt => opt.MapFrom(src => src.LastUpdateStart))
            .ForMember(dest => dest.InDescOrder, opt => opt.MapFrom(src => !src.IsSerialAscOrder))
            .ForMember(dest => dest.DegradedStatus, opt => opt.MapFrom(src => src.SubStatus))
            .ForMember(dest => dest.SerialNumber, opt => opt.MapFrom(src => src.SerialNumber))
            .ForMember(dest => dest.PostalCode, opt => opt.MapFrom(src => src.ZipCode))
            .ForMember(dest => dest.ToDate, opt => opt.MapFrom(src => src.LastUpdateEnd))
            ;

        // Only the first temperature entry is used, and each value goes through a precision
        // converter with 2. Both fields are null when the device view or its temperature list is
        // absent.
        CreateMap<ISelmelixDeviceTelemetryView, DeviceTelemetryModel>()
            .ForMember(dest => dest.TemperatureIn, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.Temperature != null ? src.Selmelix.Temperature.Select(t => t.In).FirstOrDefault() : null))
            .ForMember(dest => dest.TemperatureOut, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.Temperature != null ? src.Selmelix.Temperature.Select(t => t.Out).FirstOrDefault() : null))
            ;

        // Every value is read from the first photovoltaic entry and converted with precision 2.
        // CommunicationState falls back to Disabled when there is no photovoltaic list.
        CreateMap<ISelmelixDeviceTelemetryView, DevicePVDetails>()
            .ForMember(dest => dest.CommunicationState, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.FirstOrDefault()!.CommunicationState.ToString() : CommunicationState.Disabled.ToString()))
            .ForMember(dest => dest.Current, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.Select(p => p.Current).FirstOrDefault() : null))
            .ForMember(dest => dest.Power, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.Select(p => p.Power).FirstOrDefault() : null))
            .ForMember(dest => dest.Voltage, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.Select(p => p.Voltage).FirstOrDefault() : null))
            .ForMember(dest => dest.Energy, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.Select(p => p.Energy).FirstOrDefault() : null))
            .ForMember(dest => dest.Curtail, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.Selmelix != null && src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.Select(p => p.Curtail).FirstOrDefault() : null))
            ;

        // Customer receives only the owner's name and phone number; PhoneNumber feeds Phone.
        CreateMap<IOwnerInfoResponse, Customer>()
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))
            .ForMember(dest => dest.Phone, opt => opt.MapFrom(src => src.PhoneNumber))
            ;

        // Power becomes a kilowatt string, while voltage and current are copied unchanged.
        CreateMap<IHomeLoadMonitor, DeviceHomeTelemetry>()
            .ForMember(dest => dest.Power, opt => opt.MapFrom(src => MathExtension.WattsToKiloWattsStr(src.Power)))
            .ForMember(dest => dest.Voltage, opt => opt.MapFrom(src => src.Voltage))
            .ForMember(dest => dest.Current, opt => opt.MapFrom(src => src.Current));

        // StateOfCharge goes through a precision converter with 1. Energy is formatted with one
        // decimal, so 13.46 becomes "13.5". Direction is the charging state's enum name.
        CreateMap<IEnergyStorageSystem, DeviceESSTelemetry>()
            .ForMember(dest => dest.Direction, opt => opt.MapFrom(src => src.ChargingState.ToString()))
            .ForMember(dest => dest.StateOfCharge, opt => opt.ConvertUsing(new PrecisionConvertor(1), src => src.SOC))
            .ForMember(dest => dest.Energy, opt => opt.MapFrom(src => src.Energy.Value.ToString("0.0")))
            .ForMember(dest => dest.Power, opt => opt.MapFrom(src => src.Power.WattsToKiloWattsStr()))
            .ForMember(dest => dest.Voltage, opt => opt.MapFrom(src => src.Voltage))
            .ForMember(dest => dest.Current, opt => opt.MapFrom(src => src.Current))
            .ForMember(dest => dest.Temperature, opt => opt.MapFrom(src => src.Temp));

        // Uri is the absolute string form of FirmwareUri. FileName feeds Name.
        CreateMap<IFirmwareInfo, FirmwareModel>()
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.FileName))
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.Type))
            .ForMember(dest => dest.Model, opt => opt.MapFrom(src => src.Model))
            .ForMember(dest => dest.Version, opt => opt.MapFrom(src => src.Version))
            .ForMember(dest => dest.Uri, opt => opt.MapFrom(src => src.FirmwareUri.AbsoluteUri));

        // The reverse of the map above. It maps Name back to FileName, and no rule here fills a
        // URI.
        CreateMap<FirmwareModel, FirmwareInfo>()
            .ForMember(dest => dest.FileName, opt => opt.MapFrom(src => src.Name))
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.Type))
            .ForMember(dest => dest.Model, opt => opt.MapFrom(src => src.Model))
            .ForMember(dest => dest.Version, opt => opt.MapFrom(src => src.Version));

        // CreatedOn is set to the current time in Unix seconds at mapping time, so a new activity
        // record is stamped when it is converted.
        CreateMap<DeviceActivity, SelmelixActivityLogData>()
            .ForMember(dest => dest.CreatedOn, opt => opt.MapFrom(src => DateTimeOffset.UtcNow.ToUnixTimeSeconds()))
            ;
        // The Unix-seconds CreatedOn is split into two display strings: a day-month-year date ("d
        // MMM yyyy") and a 12-hour time with an AM/PM designator ("h:mm tt").
        CreateMap<SelmelixActivityLogData, DeviceActivity>()
            .ForMember(dest => dest.CreatedOnDate, opt => opt.MapFrom(src => DateTimeExtensions.GetLocalDateTimeFormatted(src.CreatedOn, "d MMM yyyy")))
            .ForMember(dest => dest.CreatedOnTime, opt => opt.MapFrom(src => DateTimeExtensions.GetLocalDateTimeFormatted(src.CreatedOn, "h:mm tt")))
            ;
        // As with the device pages, only Results is configured, and the paging fields are copied
        // by convention.
        CreateMap<PagedResult<ISelmelixActivityLogData>, PagedResult<DeviceActivity>>()
            .ForMember(dest => dest.Results, opt => opt.MapFrom(src => src.Results))
            ;


        // Contact details live on the configuration object, which is cast to
        // SupportCompanyConfiguration. Each detail becomes an empty string when there is no
        // configuration. A missing creation date becomes DateTime.MinValue, and a null IsDefault
        // becomes false.
        CreateMap<Torrinix.Actors.Companies.Support.SupportCompany, SupportCompany>()
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))
            .ForMember(dest => dest.Email, opt => opt.MapFrom(src => src.Configuration == null ? string.Empty : ((SupportCompanyConfiguration)src.Configuration).Email))
            .ForMember(dest => dest.WebSite, opt => opt.MapFrom(src => src.Configuration == null ? string.Empty : ((SupportCompanyConfiguration)src.Configuration).Website))
            .ForMember(dest => dest.ContactNumber, opt => opt.MapFrom(src => src.Configuration == null ? string.Empty : ((SupportCompanyConfiguration)src.Configuration).ContactNumber))
            .ForMember(dest => dest.Department, opt => opt.MapFrom(src => src.Configuration == null ? string.Empty : ((SupportCompanyConfiguration)src.Configuration).Department))
            .ForMember(dest => dest.CreationDate, opt => opt.MapFrom(src => src.CreationDate.HasValue ? src.CreationDate.Value.GetLocalDateTime() : DateTime.MinValue))
            .ForMember(dest => dest.IsDefault, opt => opt.MapFrom(src => src.IsDefault ?? false))
            ;

        // Grid power is converted from watts to kilowatts and rounded to three decimals, while voltage and phase
        // currents use two.
        CreateMap<ISelmelixDeviceTelemetryView, DeviceGridTelemetry>()
            .ForMember(dest => dest.Power, opt => opt.ConvertUsing(new PrecisionConvertor(3), src => src.HomeEnergyMonitor != null ? src.HomeEnergyMonitor.Power / 1000 : null))
            .ForMember(dest => dest.Voltage, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.HomeEnergyMonitor != null ? src.HomeEnergyMonitor.Voltage : null))
            .ForMember(dest => dest.L1Current, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.HomeEnergyMonitor != null ? src.HomeEnergyMonitor.L1Current : null))
            .ForMember(dest => dest.L2Current, opt => opt.ConvertUsing(new PrecisionConvertor(2), src => src.HomeEnergyMonitor != null ? src.HomeEnergyMonitor.L2Current : null))
            .ForMember(dest => dest.CurtailedImport, opt => opt.MapFrom(src => src.Selmelix.ActiveControls.GetGridCurtailed(RestrictionType.Consumption)))
            .ForMember(dest => dest.CurtailedExport, opt => opt.MapFrom(src => src.Selmelix.ActiveControls.GetGridCurtailed(RestrictionType.Export)));

        // Null installation flags for either AC unit are shown as false.
        CreateMap<TransformerConfiguration, ConfigTransformer>()
            .ForMember(dest => dest.IsSynced, opt => opt.MapFrom(src => src.IsSynced))
            .ForMember(dest => dest.IsAC1Installed, opt => opt.MapFrom(src => src.IsAC1Installed ?? false))
            .ForMember(dest => dest.IsAC2Installed, opt => opt.MapFrom(src => src.IsAC2Installed ?? false))
            ;

        // Duration is the difference between two Unix-second timestamps. For example, StartDate
        // 1000 and EndDate 4600 give a one-hour TimeSpan. Energy is copied from EnergyWh
        // unchanged.
        CreateMap<IPhaseDefinition, Phase>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.PhaseId.ToString()))
            .ForMember(dest => dest.Direction, opt => opt.MapFrom(src => src.ChargingState.ToString()))
            .ForMember(dest => dest.Energy, opt => opt.MapFrom(src => src.EnergyWh))
            .ForMember(dest => dest.Duration, opt => opt.MapFrom(src => DateTimeOffset.FromUnixTimeSeconds(src.EndDate) - DateTimeOffset.FromUnixTimeSeconds(src.StartDate)))
            ;

        // The energy converter receives the whole transaction definition, not a single field. Type
        // is the transaction type's enum name.
        CreateMap<TransactionDefinition, Session>()
            .ForMember(dest => dest.Id, opt => opt.MapFrom(src => src.Id))
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.TransactionType.ToString()))
            .ForMember(dest => dest.EnergyUsed, opt => opt.ConvertUsing(new EnergyConvertor(), src => src));

        // The three text fields (description, long description and UI message) each pass through
        // the culture mapper. Code and name are copied directly.
        CreateMap<IEventType, AlarmInformation>()
            .ForMember(dest => dest.Code, opt => opt.MapFrom(src => src.Code))
            .ForMember(dest => dest.Name, opt => opt.MapFrom(src => src.Name))
            .ForMember(dest => dest.Description, opt => opt.ConvertUsing(new CulturableMapper(), src => src.Description))
            .ForMember(dest => dest.LongDescription, opt => opt.ConvertUsing(new CulturableMapper(), src => src.LongDescription))
            .ForMember(dest => dest.UIMessage, opt => opt.ConvertUsing(new CulturableMapper(), src => src.UIMessage))
            .ForMember(dest => dest.AffectedSubsystem, opt => opt.MapFrom(src => src.AffectedSubsystem))
            .ForMember(dest => dest.Type, opt => opt.MapFrom(src => src.AlarmType))
            ;

        // Uses the same fallbacks as the support company map: DateTime.MinValue for a missing
        // creation date and false for a null IsDefault.
        CreateMap<SelmelixGroup, Group>()
            .ForMember(dest => dest.CreationDate, opt => opt.MapFrom(src => src.CreationDate.HasValue ? src.CreationDate.Value.GetLocalDateTime() : DateTime.MinValue))
            .ForMember(dest => dest.IsDefault, opt => opt.MapFrom(src => src.IsDefault ?? false))
            ;

        // With no display name, the name is built from the user principal name by
        // GetPrefixFromEmail. Otherwise every comma is removed, so "Team, Ops" becomes "Team Ops".
        // Email is always the user principal name.
        CreateMap<TorrinixUser, User>()
            .ForMember(dest => dest.DisplayName, opt => opt.MapFrom(src => src.DisplayName == null ? GetPrefixFromEmail(src.UserPrincipalName) : src.DisplayName.Replace(",", string.Empty)))
            .ForMember(dest => dest.Email, opt => opt.MapFrom(src => src.UserPrincipalName))
            .ForMember(dest => dest.InfoNormalized, opt => opt.MapFrom(src => NormalizedUserInfo(src)))
            ;
        #endregion Devices Details

        #region Configuration Subsystem

        // AutoMapper can only use a constructor whose every argument it can resolve.
        // householdVoltage is supplied as 0 because the source model does not provide it.
        CreateMap<ConfigHome, HomeConfiguration>()
            .ForCtorParam("householdVoltage", opt => opt.MapFrom(src => 0));

        // The reverse direction maps the sync flag and the breaker and busbar ratings explicitly.
        CreateMap<HomeConfiguration, ConfigHome>()
           .ForMember(dest => dest.IsSynced, opt => opt.MapFrom(src => src.IsSynced))
           .ForMember(dest => dest.MainBreakerAmps, opt => opt.MapFrom(src => src.MainBreakerAmps))
           .ForMember(dest => dest.MainPanelBusbarRatingAmps, opt => opt.MapFrom(src => src.MainPanelBusbarRatingAmps))
           .ForMember(dest => dest.SubPanelBusbarRatingAmps, opt => opt.MapFrom(src => src.SubPanelBusbarRatingAmps))
           .ForMember(dest => dest.SubPanelMainBreakerRatingAmps, opt => opt.MapFrom(src => src.SubPanelMainBreakerRatingAmps));

        // Each direction of a configuration pair is declared separately. This one relies entirely
        // on name-matched properties.
        CreateMap<ConfigEvConnectors, SelmelixDeviceConfiguration>();
        // A missing AC or DC charging protocol is shown as the matching "no port" value rather
        // than null.
        CreateMap<SelmelixDeviceConfiguration, ConfigEvConnectors>()
            .ForMember(dest => dest.EvAcType, opt => opt.MapFrom(src => src.EvAcType ?? EvAcChargingProtocol.NoACPort))
            .ForMember(dest => dest.EvDcType, opt => opt.MapFrom(src => src.EvDcType ?? EvDcChargingProtocol.NoDCPort))
            .ForMember(dest => dest.IsSynced, opt => opt.MapFrom(src => src.IsSynced));

        // The tariff configuration is always built as installed (isInstalled is true), whatever
        // the form contains.
        CreateMap<ConfigTariff, TariffConfiguration>()
            .ForCtorParam("isInstalled", opt => opt.MapFrom(src => true));

        // As with the tariff, the optimizer configuration is always built with isInstalled true.
        CreateMap<ConfigOptimizerPriority, OptimizerApplicationConfiguration>()
            .ForCtorParam("isInstalled", opt => opt.MapFrom(src => true));

        // Reverse of the map above, copied by convention.
        CreateMap<OptimizerApplicationConfiguration, ConfigOptimizerPriority>();

        // Reverse of the tariff map, copied by convention.
        CreateMap<TariffConfiguration, ConfigTariff>();

        // The three string-layout constructor arguments (attached panels, panels per string and
        // number of strings) are supplied as 0 because the form model does not carry them.
        CreateMap<ConfigPv, SolarPanelConfiguration>()
            .ForCtorParam("attachedPvs", opt => opt.MapFrom(src => 0))
            .ForCtorParam("panelsPerString", opt => opt.MapFrom(src => 0))
            .ForCtorParam("numberOfStrings", opt => opt.MapFrom(src => 0));

        // The reverse solar map copies same-named properties only.
        CreateMap<SolarPanelConfiguration, ConfigPv>();

        // Both transfer-switch directions are plain convention maps.
        CreateMap<ConfigAts, AutomaticTransferSwitchConfiguration>();
        CreateMap<AutomaticTransferSwitchConfiguration, ConfigAts>();

        // Both home energy monitor directions copy same-named properties.
        CreateMap<ConfigHem, HomeEnergyMonitorConfiguration>();
        CreateMap<HomeEnergyMonitorConfiguration, ConfigHem>();

        // Form to storage configuration uses convention only, while the reverse map below needs a
        // null rule.
        CreateMap<ConfigEss, EnergyStorageSystemConfiguration>();
        // A null rated capacity is shown as 0 in the form model.
        CreateMap<EnergyStorageSystemConfiguration, ConfigEss>()
            .ForMember(dest => dest.RatedKwh, opt => opt.MapFrom(src => src.RatedKwh == null ? 0 : src.RatedKwh.Value));

        // Both UPS directions are plain convention maps.
        CreateMap<ConfigUps, UninterruptiblePowerSupplyConfiguration>();
        CreateMap<UninterruptiblePowerSupplyConfiguration, ConfigUps>();

        // The reverse of the transformer map above. The nullable installation flags are filled by
        // convention from the form model.
        CreateMap<ConfigTransformer, TransformerConfiguration>();

        #endregion
    }
}
