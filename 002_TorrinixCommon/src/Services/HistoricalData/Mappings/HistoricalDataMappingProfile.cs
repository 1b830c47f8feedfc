/*
 * AutoMapper profile that turns table-storage entities for messages, telemetry and interval
 * telemetry into models. Unix-second timestamps become DateTimeOffset through constructor
 * parameters, and each interface target reuses its concrete model's map.
 */
using AutoMapper;
using Torrinix.Common.Services.HistoricalData.Models;
using Torrinix.Common.Services.HistoricalData.Tables;
using Torrinix.Graph.Responses;
using Torrinix.Providers.HistoricalData.Models;

namespace Torrinix.Common.Services.HistoricalData.Mappings;

public class HistoricalDataMappingProfile : Profile
{
    public HistoricalDataMappingProfile()
    {
        // The open generic map lets a PagedResult of entities map to a PagedResult of models,
        // using the element maps below.
        CreateMap(typeof(PagedResult<>), typeof(PagedResult<>));

        CreateMap<MessageTableEntity, MessageModel>()
            .ForCtorParam("timestamp",
                opt => opt.MapFrom(src => DateTimeOffset.FromUnixTimeSeconds(src.MessageTimestamp)));

        // As makes a request for the interface build a MessageModel with the map above.
        CreateMap<MessageTableEntity, IMessageModel>()
            .As<MessageModel>();

        CreateMap<TelemetryTableEntity, TelemetryModel>()
            .ForCtorParam("data",
                opt => opt.MapFrom(src => src.Data))
            .ForCtorParam("timestamp",
                opt => opt.MapFrom(src => DateTimeOffset.FromUnixTimeSeconds(src.TelemetryTimestamp)));

        CreateMap<TelemetryTableEntity, ITelemetryModel>()
            .As<TelemetryModel>();

        // Only the timestamp is set explicitly; the other constructor parameters are matched by
        // AutoMapper's naming conventions.
        CreateMap<TelemetryInIntervalTableEntity, TelemetryInIntervalModel>()
            .ForCtorParam("timestamp",
                opt => opt.MapFrom(src => DateTimeOffset.FromUnixTimeSeconds(src.TelemetryTimestamp)));

        CreateMap<TelemetryInIntervalTableEntity, ITelemetryInIntervalModel>()
            .As<TelemetryInIntervalModel>();
    }
}
