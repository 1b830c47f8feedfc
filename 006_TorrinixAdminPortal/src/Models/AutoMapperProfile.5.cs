/*
 * Registers AutoMapper mappings that turn Selmelix device telemetry views and energy storage
 * system data into portal display models. Each mapping pulls from one nested part of the source:
 * photovoltaic readings, named temperature sensors, battery figures, home energy monitor grid
 * values or electric vehicle entries. Numeric values go straight into nullable numbers for some
 * models and into preformatted strings for others.
 */
using AutoMapper;
using Torrinix.AdminPortal.Models;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Components;
using Torrinix.AdminPortal.Utils.Extensions;
using System;
using System.Linq;

namespace Torrinix.AdminPortal.Models
{
    /// <summary>
    /// Class <c>AutoMapperProfile</c>
    /// </summary>
    public partial class AutoMapperProfile : Profile
    {
        /// <summary>
        /// Construct an AutoMapperProfile instance.
        /// </summary>
        public AutoMapperProfile()
        {
            // Only the first photovoltaic entry is read. Curtailment is the raw curtail value
            // divided by 1000, so 2500 becomes 2.5, and it stays null when the list is null or the
            // value is absent.
            CreateMap<ISelmelixDeviceTelemetryView, DevicePVDetails>()
                .ForMember(dest => dest.Current, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.FirstOrDefault().Current : (double?)null))
                .ForMember(dest => dest.Power, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.FirstOrDefault().Power : (double?)null))
                .ForMember(dest => dest.Voltage, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.FirstOrDefault().Voltage : (double?)null))
                .ForMember(dest => dest.Energy, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null ? src.Selmelix.PhotoVoltaic.FirstOrDefault().Energy : (double?)null))
                .ForMember(dest => dest.Curtailment, opt => opt.MapFrom(src => src.Selmelix.PhotoVoltaic != null && src.Selmelix.PhotoVoltaic.FirstOrDefault().Curtail.HasValue
                        ? src.Selmelix.PhotoVoltaic.FirstOrDefault().Curtail.Value / 1000d : (double?)null));

            // Sensors are matched by exact, case-sensitive Id. If several entries share an Id, the
            // first one wins, and a null temperature list gives null for both readings.
            CreateMap<ISelmelixDeviceTelemetryView, DeviceTelemetryModel>()
                .ForMember(dest => dest.AirIn, opt => opt.MapFrom(src => src.Selmelix.Temperature != null ? src.Selmelix.Temperature.FirstOrDefault(t => t.Id.Equals("AIRIN")).Temp : (double?)null))
                .ForMember(dest => dest.AirOut, opt => opt.MapFrom(src => src.Selmelix.Temperature != null ? src.Selmelix.Temperature.FirstOrDefault(t => t.Id.Equals("AIROUT")).Temp : (double?)null));

            // Interpolating the battery numbers yields their default string form. State of charge
            // alone is formatted to one decimal, so 87.26 becomes "87.3", and it maps to null
            // rather than a string when missing. Mode is converted through the enum string helper.
            CreateMap<IEnergyStorageSystem, DeviceESSTelemetry>()
                .ForMember(dest => dest.BatteryCapacityKwh, opt => opt.MapFrom(src => $"{src.BatteryCapacity}"))
                .ForMember(dest => dest.BatteryWatt, opt => opt.MapFrom(src => $"{src.Power}"))
                .ForMember(dest => dest.BatteryCurrent, opt => opt.MapFrom(src => $"{src.Current}"))
                .ForMember(dest => dest.BatterySoc, opt => opt.MapFrom(src => src.SOC != null ? $"{ src.SOC.Value.ToString("0.0")}" : null))
                .ForMember(dest => dest.BatteryVoltage, opt => opt.MapFrom(src => $"{src.Voltage}"))
                .ForMember(dest => dest.BatterySoh, opt => opt.MapFrom(src => $"{src.SOH}"))
                .ForMember(dest => dest.Mode, opt => opt.MapFrom(src => EnumExtension<EnergyStorageSystemMode>.GetStrVal(src.Mode)));

            // A missing power reading maps to null, while missing voltage or line currents map to
            // an empty string. Voltage is shown to one decimal, so 240.04 becomes "240.0".
            CreateMap<ISelmelixDeviceTelemetryView, DeviceGridTelemetry>()
                .ForMember(dest => dest.GridPowerKw, opt => opt.MapFrom(src => src.HomeEnergyMonitor != null && src.HomeEnergyMonitor.Power != null ? src.HomeEnergyMonitor.Power.WattsToKiloWattsStr() : null))
                .ForMember(dest => dest.GridVoltage, opt => opt.MapFrom(src => src.HomeEnergyMonitor != null && src.HomeEnergyMonitor.Voltage != null ? src.HomeEnergyMonitor.Voltage.Value.ToString("0.0") : string.Empty))
                .ForMember(dest => dest.GridL1CurrentA, opt => opt.MapFrom(src => src.HomeEnergyMonitor != null && src.HomeEnergyMonitor.L1Current != null ? src.HomeEnergyMonitor.L1Current.ToString() : string.Empty))
                .ForMember(dest => dest.GridL2CurrentA, opt => opt.MapFrom(src => src.HomeEnergyMonitor != null && src.HomeEnergyMonitor.L2Current != null ? src.HomeEnergyMonitor.L2Current.ToString() : string.Empty));

            // An AC vehicle entry is preferred and a DC entry is used only if no AC one exists.
            // The chosen entry, or null, goes to VehicleToChargingState. The types are compared as
            // nullable integers.
            CreateMap<ISelmelixDeviceTelemetryView, DeviceEnergy>()
                .ForMember(dest => dest.ChargingState, opt => opt.MapFrom(src => VehicleToChargingState(src.Selmelix.ElectricVehicle != null ?
                        (src.Selmelix.ElectricVehicle.FirstOrDefault(e => (int?)e.Type == (int?)EvType.Ac) ?? src.Selmelix.ElectricVehicle.FirstOrDefault(e => (int?)e.Type == (int?)EvType.Dc)) : null)));
        }
    }
}
