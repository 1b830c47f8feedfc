/*
 * Registers type maps that turn actor-side device, user, role, alarm and configuration objects
 * into the portal's view, Config and ClientModel types, several of them in both directions, mostly
 * by copying members with matching names. A few maps compute values: alarm texts fall back to
 * empty strings, a charging session's energy total is summed from its phases, zero panel ratings
 * become null, and some identifiers come from differently named members. Many maps exclude
 * destination members such as shed and restore orders, so those keep the destination's values. All
 * of it is registered in the constructor and applies once the profile joins a mapper
 * configuration.
 */
using AutoMapper;
using Torrinix.Actors.Configuration;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Battery;
using Torrinix.Actors.Devices.Selmelix.Battery.Settings;
using Torrinix.Actors.Devices.Selmelix.ChargingStation;
using Torrinix.Actors.Devices.Selmelix.ChargingStations;
using Torrinix.Actors.Devices.Selmelix.EnergyManagementUnit;
using Torrinix.Actors.Devices.Selmelix.EnergyManagementUnitPortal.Settings;
using Torrinix.Actors.Devices.Selmelix.Settings;
using Torrinix.Actors.Devices.Selmelix.Settings.Hardware;
using Torrinix.Actors.Devices.Selmelix.Settings.Software;
using Torrinix.Actors.Devices.Selmelix.SolarPanel;
using Torrinix.Actors.Devices.EnergyStorageSystem;
using Torrinix.Actors.Devices.Home;
using Torrinix.Actors.Devices.Home.Circuits;
using Torrinix.Actors.Devices.Home.Devices;
using Torrinix.Actors.Devices.Home.Electrifications.EvCharger;
using Torrinix.Actors.Devices.Home.Electrifications.Heating;
using Torrinix.Actors.Devices.Home.Electrifications.WaterHeater;
using Torrinix.Actors.Devices.Home.LoadPanel;
using Torrinix.Actors.Devices.Home.Settings;
using Torrinix.Actors.Devices.Home.SolarTrackers;
using Torrinix.Actors.Devices.Home.SubPanel;
using Torrinix.Actors.Devices.Home.Tasks;
using Torrinix.Actors.Devices.Home.Thermostat;
using Torrinix.Actors.Devices.Subscription;
using Torrinix.Actors.Devices.UninterruptiblePowerSupply;
using Torrinix.Actors.Login;
using Torrinix.Actors.Roles;
using Torrinix.Actors.Users;
using Torrinix.AdminPortal.Models.CircuitManagement;
using Torrinix.AdminPortal.Models.CircuitSubsystem.ItemControl;
using Torrinix.AdminPortal.Models.CircuitSubsystem.Loads;
using Torrinix.AdminPortal.Models.CircuitSubsystem.ReserveForRemediation;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Batteries;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeConfigurations;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HomeEnergyStations;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Devices;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Electrification;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.LoadPanel;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Safety.Equipement;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Settings;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.SolarTrackers;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.SubPanel;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Tasks;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Thermostats;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.Hybrids;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Hardware;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Safety;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Safety.Equipments;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Safety.Safeties;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.EnergyException;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.Mpp;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.Outlet;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.OverloadedPriority;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.Parity;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.PowerBalance;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.PowerControl;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.Protection.Synchronization;
using Torrinix.AdminPortal.Models.ConfigurationSubsystem.HybridTemplates.Setting.Utility;
using Torrinix.AdminPortal.Models.DeviceManagement;
using Torrinix.AdminPortal.Models.Layout;
using Torrinix.AdminPortal.Models.Roles;
using Torrinix.AdminPortal.Models.UserAndRoleManagement;
using Torrinix.AdminPortal.Models.UserManagement;
using Torrinix.Common;
using Torrinix.Common.Services;
using Torrinix.Common.Services.Catalog.Models;
using Torrinix.Configuration;
using Torrinix.Core.SimulatedGrid;
using Torrinix.Core.SimulatedHome;
using Torrinix.Core.SimulatedHome.Electrification;
using Torrinix.Core.Virtuals;
using TimeZoneInfo = Torrinix.Common.TimeZoneInfo;

namespace Torrinix.AdminPortal.Models;

public partial class AutoMapperProfile : Profile
{
    /// <summary>
    /// Each CreateMap call registers one source-to-destination pair; members without a ForMember
    /// rule are matched by name, so renaming a property on either side changes what is copied
    /// unless a rule is added for it.
    /// </summary>
    public AutoMapperProfile ()
    {
        // MessageType is excluded in both directions, so converting a view model back to Messages
        // does not carry the type across.
        CreateMap<Messages, MessagesViewModel>()
           .ForMember(opt => opt.MessageType, opt => opt.Ignore());
        CreateMap<MessagesViewModel, Messages>()
           .ForMember(opt => opt.MessageType, opt => opt.Ignore())
           .Ignore(x => x.MessageType);

        // A user actor maps onto UserModel by member name alone.
        CreateMap<Torrinix.Actors.Users.User, UserModel>();

        // Each CultureDescription is built from the English and French texts, with a missing
        // culture text replaced by an empty string; Description is read directly, while an absent
        // LongDescription or UIMessage yields a pair of empty strings, so Details and UIMessage
        // always receive a CultureDescription rather than null.
        CreateMap<IEventType, AlarmInformation>()
            .ForMember(opt => opt.EnglishDescription, opt => opt.MapFrom(src => new CultureDescription(
               src.Description.CultureEnglish ?? string.Empty, src.Description.CultureFrench ?? string.Empty)))
            .ForMember(opt => opt.Details, opt => opt.MapFrom(src => src.LongDescription!=null? new CultureDescription(
               src.LongDescription.CultureEnglish ?? string.Empty, src.LongDescription.CultureFrench ?? string.Empty) : new CultureDescription(
               string.Empty, string.Empty)))
            .ForMember(opt => opt.UIMessage, opt => opt.MapFrom(src => src.UIMessage != null ? new CultureDescription(
               src.UIMessage.CultureEnglish ?? string.Empty, src.UIMessage.CultureFrench ?? string.Empty) : new CultureDescription(
               string.Empty, string.Empty)));

        // Children is excluded both ways, so the role hierarchy is not built or flattened by these
        // maps.
        CreateMap<IRole, RoleViewModel>()
            .ForMember(opt => opt.Children, opt => opt.Ignore());
        CreateMap<RoleViewModel, IRole>()
            .ForMember(opt => opt.Children, opt => opt.Ignore());

        CreateMap<IUser, UserInformation>();

        // The catalog interfaces below map onto concrete model classes purely by member name.
        CreateMap<IBatteryModel, BatteryModel>();

        CreateMap<IElectricVehicle, ElectricVehicleModel>();

        CreateMap<ISolarPanelModel, SolarPanelModel>();

        CreateMap<ISolarPanelSurfaceType, SolarPanelSurfaceTypeModel>();

        CreateMap<IUninterruptedPowerSupply, UninterruptedPowerSupplyModel>();
        // Both the actor-side BuildingType and the portal's Homes.Building.BuildingType convert to
        // the same common setting enumeration.
        CreateMap<BuildingType, Common.Services.Setting.Enumerations.BuildingType>();
        CreateMap<Torrinix.AdminPortal.Models.ConfigurationSubsystem.Homes.Building.BuildingType, Common.Services.Setting.Enumerations.BuildingType>();

        // MetricUnit and BatteryModel_Id are passed to the Ignore extension here; the battery
        // setting maps below pass only MetricUnit.
        CreateMap<IBatteryBankDefinition, BatteryBankDefinition>()
            .Ignore(x => x.MetricUnit)
            .Ignore(x => x.BatteryModel_Id);

        CreateMap<IBatteryDefinition, BatteryDefinition>()
            .Ignore(x => x.MetricUnit)
            .Ignore(x => x.BatteryModel_Id);

        CreateMap<IBatterySetting, BatterySetting>()
            .Ignore(x => x.MetricUnit);   

        // The energy management unit portal has its own battery setting interface and class,
        // qualified by namespace to keep them apart from the pair above.
        CreateMap<Actors.Devices.Selmelix.EnergyManagementUnitPortal.Settings.IBatterySetting, EnergyManagementUnitPortal.Settings.BatterySetting>()
            .Ignore(x => x.MetricUnit);

        CreateMap<ISimulatedChargingState, SimulatedChargingState>();
        CreateMap<ISimulatedState, SimulatedState>();
        CreateMap<IContact, ContactModel>();

        // Phases are cast one by one with as, so an element that is not a PhaseDefinition becomes
        // a null entry, and a null Phases stays null. TotalEnergyImportedWh adds the EnergyWh of
        // Charging and Discharging phases and subtracts that of BatteryFull phases, or is 0 when
        // Phases is null; e.g. Charging 1000 and 500, Discharging 200 and BatteryFull 100 give
        // 1000 + 500 + 200 - 100 = 1600 Wh.
        CreateMap<TransactionDefinition, Session>()
            .ForMember(opt => opt.Phases, opt => opt.MapFrom(src => src.Phases != null ? src.Phases.Select(item => item as PhaseDefinition) : null))
            .ForMember(opt => opt.TotalEnergyImportedWh, opt => opt.MapFrom(src => src.Phases == null ? 0 : src.Phases
                .Where(p => p.ChargingState == SessionState.Charging)
                .Sum(p => p.EnergyWh)
                + src.Phases.Where(p => p.ChargingState == SessionState.Discharging)
                    .Sum(p => p.EnergyWh) - src.Phases.Where(p => p.ChargingState == SessionState.BatteryFull).Sum(p => p.EnergyWh)));

        CreateMap<ISolarTracker, ConfigSolarTracker>();

        CreateMap<IWaterHeater, ConfigWaterHeater>();

        // The IHome map passes RatedMainBreaker and GotMainBreaker to Ignore, while the
        // HomeConfiguration map that follows derives both, plus GotSubPanelBreaker and
        // GotSubPanelMainBreaker, from their amp ratings, turning each zero into null; e.g. a
        // busbar rating of 200 gives 200 and 0 gives null. The (uint?) and (int?) casts give each
        // conditional a nullable type so its null branch compiles.
        CreateMap<IHome, ConfigHome>()
            .Ignore(x=>x.RatedMainBreaker)
            .Ignore(x => x.GotMainBreaker);

        // Create a mapping from HomeConfiguration to ConfigHome which maps the MainBreakerAmps to RatedMainBreaker but if it is equal to 0 then set it to null
        CreateMap<HomeConfiguration, ConfigHome>()
            .ForMember(opt => opt.RatedMainBreaker, opt => opt.MapFrom(src => src.MainBreakerAmps == 0 ? (uint?)null : src.MainBreakerAmps))
            .ForMember(opt => opt.GotMainBreaker, opt => opt.MapFrom(src => src.MainPanelBusbarRatingAmps == 0 ? (int?)null : src.MainPanelBusbarRatingAmps))
            .ForMember(opt => opt.GotSubPanelBreaker, opt => opt.MapFrom(src => src.SubPanelBusbarRatingAmps == 0 ? (int?)null : src.SubPanelBusbarRatingAmps))
            .ForMember(opt => opt.GotSubPanelMainBreaker, opt => opt.MapFrom(src => src.SubPanelMainBreakerRatingAmps == 0 ? (int?)null : src.SubPanelMainBreakerRatingAmps));

        // Adding the decimal literal 0.0M makes the result decimal, converting an integral rating
        // implicitly; for a decimal rating with no fractional digits it adds one, e.g. 12 becomes
        // 12.0.
        CreateMap<EnergyStorageSystemConfiguration, ConfigEss>()
            .ForMember(opt => opt.RatedKwh, opt => opt.MapFrom(src => src.RatedKwh + 0.0M));

        CreateMap<ILoadPanel, ConfigLoadPanel>();

        // Priority comes from PriorityId; the map of the same pair right after registers
        // that type pair again with the same rule.
        CreateMap<IElectricSubPanel, ConfigSubPanel>().ForMember(opt => opt.Priority, opt => opt.MapFrom(src => src.PriorityId));

        CreateMap<IElectricSubPanel, ConfigSubPanel>().ForMember(opt => opt.Priority, opt => opt.MapFrom(src => src.PriorityId));

        // ForMember with Ignore leaves ShedOrder and RestoreOrder out of the copy and out of
        // configuration validation, so the destination keeps its own shed and restore order
        // values; the water heater, EV charger and socket maps below do the same.
        CreateMap<IHardwareState, ConfigHardwareState>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore())
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore());

        CreateMap<IWaterHeater, ConfigWaterHeater>()
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore())
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore());

        CreateMap<IEvCharger, ConfigEvCharger>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore())
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore());

        CreateMap<ISocket, ConfigSocket>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore())
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore());

        // Only ShedOrder is excluded for the thermostat hardware states.
        CreateMap<ThermostatHardwareState, HardwareState>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore());
        CreateMap<IThermostatHardwareState, ConfigThermostatHardwareState>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore());

        CreateMap<IThermostatSimulation, ConfigThermostatSimulation>();

        // BreakerRating is filled from the circuit's CurrentLimiterRating; every other member is
        // matched by name.
        CreateMap<ICircuit, ConfigCircuit>().ForMember(opt => opt.BreakerRating, opt => opt.MapFrom(src => src.CurrentLimiterRating));

        // Paths, and on logic tiles ConfirmationChoice, GotPriority, BackupTime and ClosingTime,
        // are handed to the Ignore extension.
        CreateMap<ILoad, ConfigLoad>().Ignore(x => x.Paths);

        CreateMap<ILogicTile, ConfigLogicTile>()
            .Ignore(x => x.ConfirmationChoice)
            .Ignore(x => x.GotPriority)
            .Ignore(x => x.BackupTime)
            .Ignore(x => x.ClosingTime);

        // Builds a device grid row from a ConfigDevice by member names alone.
        CreateMap<ConfigDevice, DeviceGridViewModel>();

        CreateMap<LogicNodeAlias, ConfigDeviceLogicNodeAlias>();

        CreateMap<HardwareState, ConfigHardwareState>();

        CreateMap<IHardwareState, ConfigHardwareState>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore())
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore());

        CreateMap<HardwareState, ConfigHardwareState>();

        CreateMap<IHardwareState, ConfigHardwareState>()
            .ForMember(opt => opt.ShedOrder, opt => opt.Ignore())
            .ForMember(opt => opt.RestoreOrder, opt => opt.Ignore());

        // MinimumOffDelayWhenRestarting is passed to Ignore here and in each ClientModel delay map
        // below.
        CreateMap<Delay, ConfigDeviceDelay>()
            .Ignore(x => x.MinimumOffDelayWhenRestarting);

        CreateMap<IDelay, ConfigDeviceDelay>()
            .Ignore(x => x.MinimumOffDelayWhenRestarting);

        // From the adaptative time settings, the four MinimumOnTime and four MinimumOffTime
        // destination members are excluded, so only the remaining settings are copied by name; the
        // interface-based map that follows excludes the same eight.
        CreateMap<AdaptativeTimeSettings, ConfigDeviceAdaptativeTimeSettings>()
            .ForMember(dest => dest.MinimumOnTimeSettings, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTime, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTimeModifierDuration, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTimeModifier, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeSettings, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTime, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeModifierDuration, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeModifier, opt => opt.Ignore());

        CreateMap<IAdaptativeTimeSettings, ConfigDeviceAdaptativeTimeSettings>()
            .ForMember(dest => dest.MinimumOnTimeSettings, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTime, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTimeModifierDuration, opt => opt.Ignore())
            .ForMember(dest => dest.MinimumOnTimeModifier, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeSettings, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTime, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeModifierDuration, opt => opt.Ignore())
            .ForMember(opt => opt.MinimumOffTimeModifier, opt => opt.Ignore());

        // Node aliases convert among three shapes, the actor LogicNodeAlias and its interface, the
        // ClientModel alias and ConfigDeviceLogicNodeAlias, with the config form able to go back
        // to both others.
        CreateMap<LogicNodeAlias, ClientModel.LogicNodeAlias>();
        CreateMap<ILogicNodeAlias, ClientModel.LogicNodeAlias>();
        CreateMap<ClientModel.LogicNodeAlias, ConfigDeviceLogicNodeAlias>();
        CreateMap<ILogicNodeAlias,ConfigDeviceLogicNodeAlias>();
        CreateMap<ConfigDeviceLogicNodeAlias, ClientModel.LogicNodeAlias>();
        CreateMap<ConfigDeviceLogicNodeAlias, LogicNodeAlias>();

        // Delays follow the same three-way pattern, actor to ClientModel to ConfigDeviceDelay and
        // back.
        CreateMap<Delay, ClientModel.Delay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
        CreateMap<IDelay, ClientModel.Delay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
       
        CreateMap<ClientModel.Delay, ConfigDeviceDelay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
        CreateMap<IDelay,ConfigDeviceDelay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
        CreateMap<ConfigDeviceDelay,ClientModel.Delay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
        CreateMap<ConfigDeviceDelay,ClientModel.Delay>().Ignore(x => x.MinimumOffDelayWhenRestarting);
        CreateMap<ConfigDeviceDelay,Delay>().Ignore(x => x.MinimumOffDelayWhenRestarting);

        // Adaptative time settings use the same three-way pattern; these ClientModel maps name no
        // exclusions, so all matching members are copied.
        CreateMap<AdaptativeTimeSettings, ClientModel.AdaptativeTimeSettings>();
        CreateMap<IAdaptativeTimeSettings, ClientModel.AdaptativeTimeSettings>();

        CreateMap<ClientModel.AdaptativeTimeSettings, ConfigDeviceAdaptativeTimeSettings>();
        CreateMap<IAdaptativeTimeSettings, ConfigDeviceAdaptativeTimeSettings>();
        CreateMap<ConfigDeviceAdaptativeTimeSettings, ClientModel.AdaptativeTimeSettings>();
        CreateMap<ConfigDeviceAdaptativeTimeSettings, AdaptativeTimeSettings>();

        // A PeakLimiter becomes a generic ConfigDevice, with Category, CategoryId, DeviceLocation
        // and Children handed to Ignore.
        CreateMap<PeakLimiter, ConfigDevice>()
            .Ignore(x => x.Category)
            .Ignore(x => x.CategoryId)
            .Ignore(x => x.DeviceLocation)
            .Ignore(x => x.Children);

        // Group is excluded in both task directions, so converting a task to its config form and
        // back leaves each side's Group as it was.
        CreateMap<ClientModel.Task,ConfigTask>().ForMember(opt => opt.Group,opt => opt.Ignore());
        CreateMap<ConfigTask, ClientModel.Task>().ForMember(opt => opt.Group, opt => opt.Ignore());
        // Item control rows are built from ConfigTask by member name.
        CreateMap<ConfigTask, ItemControlViewModel>();

        CreateMap<EffectiveConsumptionPowerSettings, ConfigEffectiveConsumptionPower>();
        CreateMap<IEffectiveConsumptionPowerSettings, ConfigEffectiveConsumptionPower>();

        CreateMap<IHardwareState, ConfigHardwareState>().ForMember(opt => opt.ShedOrder, opt => opt.Ignore());
        CreateMap<IThermostatHardwareState, ConfigThermostatHardwareState>().ForMember(opt => opt.ShedOrder, opt => opt.Ignore());
        CreateMap<IThermostatSimulation, ConfigThermostatSimulation>();

        CreateMap<IGridMeter, GridMeter>();

        // A boiler's Id comes from BoilerId; the rest is name-matched onto the water heater
        // config.
        CreateMap<Boiler, ConfigWaterHeater>().ForMember(opt => opt.Id, opt => opt.MapFrom(src => src.BoilerId));
        CreateMap<Thermostat, ConfigThermostat>();

        CreateMap<A2LTiming, ConfigDeviceA2LTiming>();
        CreateMap<IA2LTiming, ConfigDeviceA2LTiming>();
        CreateMap<ConfigDeviceA2LTiming, A2LTiming>();
        // A self-map lets the mapper copy a ConfigDeviceA2LTiming member by member into another
        // instance.
        CreateMap<ConfigDeviceA2LTiming, ConfigDeviceA2LTiming>();

        //StandardDevice
        CreateMap<IStandardDevice, StandardDevice>();

        CreateMap<IStandardDevice, ConfigDevice>()
            .ForMember(opt => opt.Id, opt => opt.MapFrom(src => src.DeviceId)); // to identify the Guid as for ConfigDevice an Id is needed not a device.DeviceId

        //Effectiveloadconsumption Homes
        CreateMap<IEffectiveLoadConsumptionSettings, ConfigEffectiveLoadConsumptionSettings>();


        //CDD Devices

        CreateMap<ILogic,ConfigLogic>()
            .Ignore(x => x.SensorBlockCheckIdlingTime)
            .Ignore(x => x.BypassSensorBlockCheckIdling);

        // The logic configuration's nested parts, hardware state, A2L priority, confirmation
        // choice, EV slots, delay and adaptative time settings, map from their interfaces by name
        // here.
        CreateMap<IHardwareState,ConfigHardwareState>();
        CreateMap<IA2LPriority,ConfigA2LPriority>();
        CreateMap<IConfirmationChoice,ConfigConfirmationChoice>();
        CreateMap<IEvSlots, ConfigDeviceEvSlot>();
        CreateMap<IDelay, ConfigDeviceDelay>();
        CreateMap<IAdaptativeTimeSettings, ConfigDeviceAdaptativeTimeSettings>();

        // Edge hardware states and auto modes map into the config types, which also convert to and
        // from the ClientModel versions.
        CreateMap<Actors.Devices.Selmelix.Edges.HardwareState, ConfigHardwareState>();
        CreateMap<Actors.Devices.Selmelix.Edges.LogicAutoMode, ConfigLogicAutoMode>();
        CreateMap<ClientModel.HardwareState, ConfigHardwareState>();
        CreateMap<ConfigHardwareState, ClientModel.HardwareState>();
        CreateMap<ConfigLogicAutoMode, ClientModel.LogicAutoMode>();
        CreateMap<ClientModel.LogicAutoMode, ConfigLogicAutoMode>();

        // DefaultMode is excluded in all three charging station maps, so the station's default
        // mode is not carried between the config, ClientModel and actor forms by them.
        CreateMap<ConfigChargingStation, ClientModel.ChargingStation>()
            .ForMember(opt => opt.DefaultMode, opt => opt.Ignore());
        CreateMap<ClientModel.ChargingStation, ConfigChargingStation>()
            .ForMember(opt => opt.DefaultMode, opt => opt.Ignore());
        CreateMap<IChargingStation,ClientModel.ChargingStation>()
            .ForMember(opt => opt.DefaultMode, opt => opt.Ignore());

        // ConfigMode converts to and from the ClientModel, actor interface and actor class forms
        // of a mode, all by member name.
        CreateMap<ConfigMode,ClientModel.Mode>();
        CreateMap<ConfigMode,IMode>();
        CreateMap<ConfigMode,Mode>();
        CreateMap<ClientModel.Mode, ConfigMode>();
        CreateMap<IMode,ConfigMode>();
        CreateMap<Mode, ConfigMode>();

	}
}
