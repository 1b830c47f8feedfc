/*
 * Maps TariffConfiguration to and from System.Text.Json, on top of the base ComponentConfiguration
 * mapping. The internal constructor lets base(json) read the shared component fields, then reads
 * "meter", "name", "tariff" and "utility". ToJson writes the base properties first and then those
 * four, all into an object the caller has already opened. Name and utility are non-nullable, so
 * they go through GetString and the framework's WriteString. The nullable meter and tariff use the
 * Try and Safe helpers. TariffConfigurationJsonSerializer wraps the internal constructor in
 * Get/TryGet single and array extension methods.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Xml.Serialization;

using Torrinix.Actors.Configuration;
using Torrinix.Graph;
using Torrinix.Text.Json;
// ReSharper disable All

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record TariffConfiguration : IJsonSerialize
{
    /// <summary>
    /// Without this attribute, the new(element) call in GetTariffConfiguration would not compile.
    /// The caller would then have to set MeterId, TariffName, TariffStructure and Utility in an
    /// object initializer.
    /// </summary>
    [SetsRequiredMembers]
    internal TariffConfiguration(JsonElement json) : base(json)
	{
        MeterId = json.TryGetString("meter");
        TariffName = json.GetString("name");
        TariffStructure = json.TryGetString("tariff");
        Utility = json.GetString("utility");
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
        writer.SafeWriteString("meter", MeterId);
        writer.WriteString("name", TariffName);
        writer.SafeWriteString("tariff", TariffStructure);
        writer.WriteString("utility", Utility);
    }
}

public static class TariffConfigurationJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffConfiguration GetTariffConfiguration(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffConfiguration GetTariffConfiguration(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static (e) => e.GetTariffConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TariffConfiguration TryGetTariffConfiguration(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static (e) => e.GetTariffConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffConfiguration> GetTariffConfigurationArray(this JsonElement element) =>
        (IReadOnlyList<TariffConfiguration>) element.GetObjectArray(static (e) => e.GetTariffConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffConfiguration> GetTariffConfigurationArray(this JsonElement element, string propertyName) =>
        (IReadOnlyList<TariffConfiguration>) element.GetObjectArray(propertyName, static (e) => e.GetTariffConfiguration());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TariffConfiguration> TryGetTariffConfigurationArray(this JsonElement element, string propertyName) =>
        (IReadOnlyList<TariffConfiguration>) element.TryGetObjectArray(propertyName, static (e) => e.GetTariffConfiguration());
}
