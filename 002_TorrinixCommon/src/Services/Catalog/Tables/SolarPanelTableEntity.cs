/*
 * An Azure Table Storage row holding the specification of one solar panel, from which
 * ToSolarPanelModelMap builds a SolarPanelModel. Besides the ITableEntity members, it stores
 * technology, dimensions, ratings, reference electrical values and coefficients, mostly as
 * doubles. PartitionKey and RowKey are handed to the model along with every data property, while
 * Timestamp and ETag stay on the entity.
 */
using Azure;
using Azure.Data.Tables;
using Torrinix.Common.Services.Catalog.Models;
using System;

namespace Torrinix.Common.Services.Catalog.Tables;

public class SolarPanelTableEntity : ISolarPanelTableEntity, ITableEntity
{
    /// <summary>
    /// Azure.Data.Tables needs this constructor to create entities from query results. Text fields
    /// start empty and numeric fields start at zero.
    /// </summary>
    public SolarPanelTableEntity()
    {
        PartitionKey = string.Empty;
        RowKey = string.Empty;
        Timestamp = default(DateTimeOffset?);
        ETag = new ETag(string.Empty);
        AC = 0;
        Adjust = 0;
        BIPV = string.Empty;
        Bifacial = 0;
        // Date and Version are kept as strings, not parsed values, and pass to the model
        // unchanged.
        Date = string.Empty;
        ILRef = 0;
        IMpRef = 0;
        IORef = 0;
        IScRef = 0;
        Id = 0;
        Length = 0;
        NS = 0;
        PTC = 0;
        RS = 0;
        RShRef = 0;
        STC = 0;
        TNOCT = 0;
        Technology = string.Empty;
        VMpRef = 0;
        VOcRef = 0;
        Version = string.Empty;
        Width = 0;
        ARef = 0;
        AlphaSc = 0;
        BetaOc = 0;
        GammaR = 0;
    }

    /// <summary>
    /// The parameter order here differs from the mapping call below: ARef, AlphaSc, BetaOc and
    /// GammaR come last here but sit near the front of the model arguments.
    /// </summary>
    public SolarPanelTableEntity(string partitionKey, string rowKey, DateTimeOffset? timestamp, ETag eTag, double aC, double adjust, string bIPV, int bifacial, string date, double iLRef, double iMpRef, double iORef, double iScRef, int id, double length, int nS, double pTC, double rS, double rShRef, double sTC, double tNOCT, string technology, double vMpRef, double vOcRef, string version, double width, double aRef, double alphaSc, double betaOc, double gammaR)
    {
        PartitionKey = partitionKey;
        RowKey = rowKey;
        Timestamp = timestamp;
        ETag = eTag;
        AC = aC;
        Adjust = adjust;
        BIPV = bIPV;
        Bifacial = bifacial;
        Date = date;
        ILRef = iLRef;
        IMpRef = iMpRef;
        IORef = iORef;
        IScRef = iScRef;
        Id = id;
        Length = length;
        NS = nS;
        PTC = pTC;
        RS = rS;
        RShRef = rShRef;
        STC = sTC;
        TNOCT = tNOCT;
        Technology = technology;
        VMpRef = vMpRef;
        VOcRef = vOcRef;
        Version = version;
        Width = width;
        ARef = aRef;
        AlphaSc = alphaSc;
        BetaOc = betaOc;
        GammaR = gammaR;
    }

    /// <summary>
    /// The default! initializers run before either constructor body, and each constructor then
    /// assigns every property again.
    /// </summary>
    public double AC { get; set; } = default!;
    public double Adjust { get; set; } = default!;
    public double AlphaSc { get; set; } = default!;
    public double ARef { get; set; } = default!;
    public double BetaOc { get; set; } = default!;
    public int Bifacial { get; set; } = default!;
    public string BIPV { get; set; } = default!;
    public string Date { get; set; } = default!;
    public ETag ETag { get; set; } = default!;
    public double GammaR { get; set; } = default!;
    public int Id { get; set; } = default!;
    public double ILRef { get; set; } = default!;
    public double IMpRef { get; set; } = default!;
    public double IORef { get; set; } = default!;
    public double IScRef { get; set; } = default!;
    public double Length { get; set; } = default!;
    public int NS { get; set; } = default!;
    public string PartitionKey { get; set; } = default!;
    public double PTC { get; set; } = default!;
    public string RowKey { get; set; } = default!;
    public double RS { get; set; } = default!;
    public double RShRef { get; set; } = default!;
    public double STC { get; set; } = default!;
    public string Technology { get; set; } = default!;
    public DateTimeOffset? Timestamp { get; set; } = default!;
    public double TNOCT { get; set; } = default!;
    public string Version { get; set; } = default!;
    public double VMpRef { get; set; } = default!;
    public double VOcRef { get; set; } = default!;
    public double Width { get; set; } = default!;

    /// <summary>
    /// All 28 arguments are positional, with PartitionKey placed after BIPV and RowKey after
    /// Length. Runs of doubles such as ILRef, IMpRef, IORef and IScRef mean a swapped pair still
    /// compiles and sends values to the wrong model field, so any edit must be checked against the
    /// model constructor's parameter list.
    /// </summary>
    public SolarPanelModel ToSolarPanelModelMap()
    {
        string PartitionKey = this.PartitionKey;
        string RowKey = this.RowKey;
        return new SolarPanelModel(
            AC,
            Adjust,
            AlphaSc,
            ARef,
            BetaOc,
            Bifacial,
            BIPV,
            PartitionKey,
            Date,
            GammaR,
            Id,
            ILRef,
            IMpRef,
            IORef,
            IScRef,
            Length,
            RowKey,
            NS,
            PTC,
            RS,
            RShRef,
            STC,
            Technology,
            TNOCT,
            Version,
            VMpRef,
            VOcRef,
            Width
        );
    }
}
