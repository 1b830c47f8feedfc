using System;
using System.Collections.Generic;

namespace Torrinix.Common.Services.Catalog.Models;

/// <summary>
/// Fixed reference tables for solar-generation calculations; lookups on every table ignore case.
/// </summary>
public static class SolarGenerationDictionaries
{
     /// <summary>
     /// A single shared comparer, so "mono-c-si" and "Mono-c-Si" find the same entry in each table.
     /// </summary>
     private static readonly IEqualityComparer<string> IgnoreCaseComparer =
        StringComparer.OrdinalIgnoreCase;

    /// <summary>
    /// Air mass correction coefficients.
    /// Key: Module technology (case-insensitive).
    /// Value: Five coefficients representing a 4th degree polynomial approximation.
    /// </summary>
    public static Dictionary<string, double[]> AirMassCoefficient { get; } =
        new Dictionary<string, double[]>(IgnoreCaseComparer)
        {
            { "Thin Film", new[] { 0.93811, 0.062191, -0.015021, 0.001217, -0.000034 } },
            { "Mono-c-Si", new[] { 0.935823, 0.054289, -0.008677, 0.000527, -0.000011 } },
            { "Multi-c-Si", new[] { 0.918093, 0.086257, -0.024459, 0.002816, -0.000126 } },
            { "Three-junction amorphous", new[] { 1.10044085, -0.06142323, -0.00442732, 0.000631504, -0.00001918400 } },
            { "CIGS", new[] { 0.922457143, 0.071008571, -0.014853643, 0.0013374930, -0.0000445884 } },
            { "CdTe", new[] { 0.93509, 0.064306333, -0.015886333, 0.001402742, -0.0000485853 } }
        };

    /// <summary>
    /// Cell temperature offset by mounting configuration.
    /// Key: Mounting configuration (case-insensitive).
    /// Value: Celsius offset added to the air temperature.
    /// </summary>
    public static Dictionary<string, int> CellTemperatureOffset { get; } =
        new Dictionary<string, int>(IgnoreCaseComparer)
        {
            { "Building integrated", 0 },
            { "MS > 8.5 cm", 0 },
            { "6.5 < MS < 8.5 cm", 2 },
            { "3.5 < MS < 6.5 cm", 6 },
            { "1.5 < MS < 3.5 cm", 11 },
            { "MS < 1.5 cm", 18 },
            { "Ground/rack mount", 0 }
        };

    /// <summary>
    /// Reference band-gap energies for module technologies (in volts).
    /// </summary>
    public static Dictionary<string, double> ReferenceBandGapEnergy { get; } =
       new Dictionary<string, double>(IgnoreCaseComparer)
       {
            { "Thin Film", 1.12 },
            { "Mono-c-Si", 1.12 },
            { "Multi-c-Si", 1.14 },
            { "Three-junction amorphous", 1.16 },
            { "CIGS", 1.4 },
            { "CdTe", 1.44 }
       };

    /// <summary>
    /// Surface albedo values for common ground materials (0–1 range).
    /// </summary>
    public static Dictionary<string, double> SurfaceAlbedo { get; } =
        new Dictionary<string, double>(IgnoreCaseComparer)
        {
            { "unknown", 0.25 },
            { "urban", 0.18 },
            { "grass", 0.20 },
            { "fresh grass", 0.26 },
            { "soil", 0.17 },
            { "sand", 0.40 },
            { "snow", 0.65 },
            { "fresh snow", 0.75 },
            { "asphalt", 0.12 },
            { "concrete", 0.30 },
            { "aluminum", 0.85 },
            { "copper", 0.74 },
            { "fresh steel", 0.35 },
            { "dirty steel", 0.08 }
        };

    /// <summary>
    /// Wind adjustment factors for PV modules mounted on rooftops.
    /// Stories refer to the building height.
    /// </summary>
    public static Dictionary<string, double> WindAdjustFactor { get; } =
        new Dictionary<string, double>(IgnoreCaseComparer)
        {
            { "One story or lower", 0.51 },
            { "Two stories or higher", 0.61 }
        };
}
