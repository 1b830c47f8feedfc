/*
 * Supplies AutoMapper member options that fill nullable decimal members of DeviceMeterValue from a
 * transaction event's meter data. Each helper reads only the first MeterValues entry and selects
 * its sampled values by Measurand. A null MeterValues is guarded, but an empty list makes First
 * throw, so at least one entry is expected.
 */
using System.Linq;
using AutoMapper;
using Torrinix.Actors.Devices.Selmelix;
using Torrinix.AdminPortal.Models.Accounts;
using Torrinix.AdminPortal.Models.Devices;
using Torrinix.AdminPortal.Models.Devices.Ratings;
using Torrinix.AdminPortal.Models.FileManagement;
using Torrinix.AdminPortal.Models.Identities;
using Torrinix.AdminPortal.Models.Sessions;
using Torrinix.AdminPortal.Models.Transactions;
using Torrinix.Common.Models.Transaction;
using Torrinix.Communication.TSSO.Contracts.Route;
using Torrinix.DataTransferObjects.Devices;
using Torrinix.DataTransferObjects.Devices.ControllerOvs.Messages;
using Torrinix.DataTransferObjects.Fix;
using Torrinix.DataTransferObjects.Reporting;
using Torrinix.DataTransferObjects.Security;
using Torrinix.DataTransferObjects.Side;
using Torrinix.DataTransferObjects.Transactions;
using Torrinix.DTO;
using Torrinix.DTO.Accounts;
using Torrinix.DTO.Management.File;
using Torrinix.DTO.SideCar;
using AccountDTO = Torrinix.DataTransferObjects.Accounts.AccountDTO;
using PaginationDTO = Torrinix.DataTransferObjects.PaginationDTO;

namespace Torrinix.AdminPortal.Models;

public partial class AutoMapperProfile : Profile
{
    private static void MapPowerReactiveExport(IMemberConfigurationExpression<ITransactionEventMeterData, DeviceMeterValue, decimal?> opt)
    {
        // Takes the first sample with the PowerReactiveExport measurand, so the result is null
        // both when MeterValues is null and when no sample matches.
        opt.MapFrom(src => src.MeterValues != null
            ? src.MeterValues.First().SampledValues.FirstOrDefault(s => s.Measurand == Measurand.PowerReactiveExport)
            : null);
    }

    private static void MapEnergyReactiveImportInterval(IMemberConfigurationExpression<ITransactionEventMeterData, DeviceMeterValue, decimal?> opt)
    {
        // Unlike the other helpers, this adds every matching sample and divides by 1000, and gives
        // 0 rather than null for a null MeterValues. Samples 1500 and 500 give 2000 / 1000 = 2,
        // and no match sums to 0.
        opt.MapFrom(src => src.MeterValues != null
            ? src.MeterValues.First().SampledValues
                .Where(s => s.Measurand == Measurand.EnergyReactiveImportInterval)
                .Select(s => s.Value)
                .Sum() / 1000m
            : 0m);
    }

    private static void MapCurrentOffered(IMemberConfigurationExpression<ITransactionEventMeterData, DeviceMeterValue, decimal?> opt)
    {
        // Same first-match lookup as the PowerReactiveExport helper, for the CurrentOffered
        // measurand.
        opt.MapFrom(src => src.MeterValues != null
            ? src.MeterValues.First().SampledValues.FirstOrDefault(s => s.Measurand == Measurand.CurrentOffered)
            : null);
    }

    private static void MapPowerActiveImport(IMemberConfigurationExpression<ITransactionEventMeterData, DeviceMeterValue, decimal?> opt)
    {
        // The matching sample, or null when none matches, is passed to WattsToKiloWatts. A null
        // MeterValues skips that call and yields null.
        opt.MapFrom(src => src.MeterValues != null
            ? WattsToKiloWatts(src.MeterValues.First().SampledValues.FirstOrDefault(s => s.Measurand == Measurand.PowerActiveImport))
            : null);
    }
}
