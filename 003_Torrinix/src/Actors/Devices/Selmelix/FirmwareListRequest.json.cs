/*
 * Maps FirmwareListRequest to and from System.Text.Json. The internal constructor reads the
 * "model", "type" and "version" string properties of a JsonElement, and ToJson writes the same
 * three names back. ToJson writes only property name/value pairs, so the caller must open a JSON
 * object on the writer before calling it and close that object afterwards. The JsonElement
 * constructor is internal, so code outside the assembly builds instances through the
 * FirmwareListRequestJsonSerializer extension methods. Each of those methods reaches the
 * constructor either directly or through the shared Get/TryGet object and array helpers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;
// ReSharper disable All

namespace Torrinix.Actors.Devices.Selmelix;

public sealed partial record FirmwareListRequest : IJsonSerialize
{
    internal FirmwareListRequest(JsonElement json)
    {
        Model = json.TryGetString("model");
        Type = json.TryGetString("type");
        Version = json.TryGetString("version");
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteString("model", Model);
        writer.SafeWriteString("type", Type);
        writer.SafeWriteString("version", Version);
    }
}

public static class FirmwareListRequestJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest GetFirmwareListRequest(this JsonElement element) => new(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest GetFirmwareListRequest(this JsonElement element, string propertyName) =>
        element.GetObject(propertyName, static (e) => e.GetFirmwareListRequest());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static FirmwareListRequest TryGetFirmwareListRequest(this JsonElement element, string propertyName) =>
        element.TryGetObject(propertyName, static (e) => e.GetFirmwareListRequest());

    /// <summary>
    /// The explicit cast throws InvalidCastException at run time if the object the helper returns
    /// does not implement IReadOnlyList&lt;FirmwareListRequest&gt;.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareListRequest> GetFirmwareListRequestArray(this JsonElement element) =>
        (IReadOnlyList<FirmwareListRequest>) element.GetObjectArray(static (e) => e.GetFirmwareListRequest());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareListRequest> GetFirmwareListRequestArray(this JsonElement element, string propertyName) =>
        (IReadOnlyList<FirmwareListRequest>) element.GetObjectArray(propertyName, static (e) => e.GetFirmwareListRequest());

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<FirmwareListRequest> TryGetFirmwareListRequestArray(this JsonElement element, string propertyName) =>
        (IReadOnlyList<FirmwareListRequest>) element.TryGetObjectArray(propertyName, static (e) => e.GetFirmwareListRequest());
}
