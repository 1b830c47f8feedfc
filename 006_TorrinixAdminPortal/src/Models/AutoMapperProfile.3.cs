/*
 * Registers AutoMapper maps that convert actor-layer interfaces and domain types into admin-portal
 * models and forms, all set up once when the profile is constructed. Maps marked with ReverseMap
 * also work backwards, and any ForMember chained after ReverseMap shapes only that backward
 * direction. Several maps turn null source collections into empty sequences, so the mapped
 * destination collections are never left null.
 */
using System.ComponentModel.DataAnnotations;
using AutoMapper;
using Torrinix.Actors;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.Actors.Devices.Selmelix.Controls;
using Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;
using Torrinix.Actors.HesApplications;
using Torrinix.AdminPortal.Models.Actors.HesApplications;

namespace Torrinix.AdminPortal.Models;

public partial class AutoMapperProfile : Profile
{
    public AutoMapperProfile()
    {
        // Forward mapping converts SourceId with ToLong; the reverse direction gets no such
        // override and falls back to AutoMapper's conventions.
        CreateMap<IUserIdentifier, UserIdentity>().ForMember(dest => dest.SourceId,
            opt => opt.MapFrom(src => src.SourceId.ToLong())).ReverseMap();

        CreateMap<IResourceEndpoint, RegisteredEndpoint>()
            .ForMember(x => x.Extensions,
                opt => opt.MapFrom(src => src.Extensions));
        CreateMap<IExtension, RegisteredEndpointExtension>();
        CreateMap<IRegistrationRecord, RegistrationRecord>()
            .ForMember(dest => dest.Endpoints,
                opt => opt.MapFrom(src => src.Value));
        // When DeviceModels is null or empty, the destination receives a fixed two-entry list
        // instead. Otherwise each model is turned into its string form. Mapping back ignores
        // CreatedAt, so the reverse map never fills CreatedAt.
        CreateMap<HesApplicationVersion, ApplicationVersion>().ForMember(dest => dest.DeviceModels,
            opt =>
                opt.MapFrom(src =>
                    src.DeviceModels != null && src.DeviceModels.Any()
                        ? src.DeviceModels.Select(x => x.ToString())
                        : new List<string> { "Ara", "Mia" })).ReverseMap().ForMember(dest => dest.CreatedAt,
            opt => opt.Ignore());
        CreateMap<ApplicationVersionListGridItem, ApplicationVersion>().ReverseMap();
        CreateMap<CreateApplicationVersionViewModel, ApplicationVersion>();

        CreateMap<CreateApplicationViewModel, Application>();
        CreateMap<Application, ApplicationListItemViewModel>().ForMember(dest => dest.Versions,
            opt => opt.MapFrom(src => src.Versions.Select(v => v.Version)));

        // The CurrentVersion override follows ReverseMap, so it applies only from
        // ApplicationSettings to HesApplicationSettings; it turns CurrentVersion into a string
        // through SuppressNull.
        CreateMap<HesApplicationSettings, ApplicationSettings>().ReverseMap().ForMember(dest => dest.CurrentVersion,
            opt =>
                opt.MapFrom(src => src.CurrentVersion.SuppressNull(x => x.ToString())));

        CreateMap<ApplicationSettingsListGridItem, ApplicationSettings>().ReverseMap();
        CreateMap<CreateEditApplicationSettingsForm, ApplicationSettings>().ReverseMap();

        CreateMap<ISettingsAccessPoint, SettingsAccessPoint>();
        CreateMap<IControlDefinition, ControlDefinition>().ReverseMap();
        CreateMap<IDayTimeInterval, DayTimeInterval>();
        // Substituting an empty sequence means a curve without intervals maps to an empty
        // DayTimeIntervals collection rather than null.
        CreateMap<ICurve, Curve>().ForMember(dest => dest.DayTimeIntervals,
            opt => opt.MapFrom(src => src.DayTimeIntervals ?? Enumerable.Empty<IDayTimeInterval>())).ReverseMap();

        CreateMap<IPricedCurve, PricedCurve>().ForMember(dest => dest.DayTimeIntervals,
            opt => opt.MapFrom(src => src.DayTimeIntervals ?? Enumerable.Empty<IDayTimeInterval>())).ReverseMap();

        CreateMap<ICurveDatumFragment, CurveDatumFragment>();
        CreateMap<IParameter, Parameter>();
        CreateMap<IControl, Control>()
            .ForMember(dest => dest.Curves,
                opt => opt.MapFrom(src => src.Curves ?? Enumerable.Empty<ICurve>()))
            .ForMember(dest => dest.Parameters,
                opt => opt.MapFrom(src => src.Parameters ?? Enumerable.Empty<IParameter>()));
        // Everything after ReverseMap configures Deployment to IDeployment, where Controls
        // supplies ControlsJson and the other members are mapped one to one.
        CreateMap<IDeployment, Deployment>().ReverseMap().ForMember(dest => dest.ControlsJson,
                opt => opt.MapFrom(src => src.Controls))
            .ForMember(dest => dest.ChargerIds,
                opt => opt.MapFrom(src => src.ChargerIds)).ForMember(dest => dest.SourceFrom,
                opt => opt.MapFrom(src => src.SourceFrom))
            .ForMember(x => x.SourceTo, opt => opt.MapFrom(src => src.SourceTo))
            .ForMember(x => x.Versions, opt => opt.MapFrom(src => src.Versions));
        CreateMap<CreateEditDeploymentForm, Deployment>().ReverseMap();
        CreateMap<DeploymentListItem, Deployment>().ReverseMap();
        // A null IsDefault on the scheduled control's Control becomes false.
        CreateMap<IScheduledControl, Control>()
            .ForMember(x => x.IsDefault, opt => opt.MapFrom(src => src.Control.IsDefault == null ? false : src.Control.IsDefault)).ReverseMap();

        // DurationInSeconds is measured against the current UTC time when the mapping runs. For
        // example, a phase that began 90 seconds earlier maps to 90, and a missing PhaseStartDate
        // maps to 0. SoC is read only while the state is Charging or SuspendedEV, and power only
        // while it is Charging. Each value is the matching sampled value from the first meter
        // reading, or null when that reading has none.
        CreateMap<ITransactionEventMeterData, DeviceMeterValue>()
            .ForMember(dest => dest.DurationInSeconds, opt => opt.MapFrom(src =>
                src.PhaseStartDate.HasValue
                    ? ((DateTimeOffset)DateTime.UtcNow - src.PhaseStartDate!.Value).TotalSeconds
                    : 0
            )).ForMember(x => x.CurrentSocPercent, opt => opt.MapFrom(src =>
                src.ChargingState != null && src.MeterValues != null &&
                (src.ChargingState.Equals(EvChargingState.Charging) ||
                 src.ChargingState.Equals(EvChargingState.SuspendedEV))
                    ? src.MeterValues.First().SampledValues.FirstOrDefault(s => s.Measurand == Measurand.SoCPercent)
                    : null
            )).ForMember(x => x.CurrentPowerInWatts, opt => opt.MapFrom(src =>
                src.ChargingState != null &&
                src.MeterValues != null &&
                src.ChargingState.Equals(EvChargingState.Charging)
                    ? src.MeterValues.First().SampledValues.FirstOrDefault(s => s.Measurand == Measurand.PowerActiveImport)
                    : null
            ));
    }
}
