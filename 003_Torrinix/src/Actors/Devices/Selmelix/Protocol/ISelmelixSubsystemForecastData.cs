/*
 * One forecast time point: a UTC date plus an IForecastDataValue for each of seven parts: Ess,
 * EvAc, EvDc, Grid, Home, Pv and PvCurtail.
 */
using Torrinix.Graph;
using Torrinix.CodeGeneration;

namespace Torrinix.Actors.Devices.Selmelix.Protocol;

public interface ISelmelixSubsystemForecastData : IGraphSerializable
{
    IForecastDataValue EssData { get; }
    IForecastDataValue EvAcData { get; }
    IForecastDataValue EvDcData { get; }
    long ForecastDateUtc { get; }
    IForecastDataValue GridData { get; }
    IForecastDataValue HomeData { get; }
    IForecastDataValue PvCurtailData { get; }
    IForecastDataValue PvData { get; }
}
