/*
 * Holds one device-information payload in the IEEE 2030.5 namespace as an immutable record with
 * sixteen nullable fields. A record can be built from constructor arguments, from a JsonElement,
 * or from an XmlElement with a namespace manager. It can be written back out through ToJson or
 * ToXmlAsync. Each reader and writer uses the same camelCase key and field order, so a value
 * written by one path can be read by the matching constructor. The static class at the end wraps
 * the internal JSON constructor as extension methods on JsonElement, for single objects, named
 * properties and arrays.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.SolarPanels;

/// <summary>
/// The XmlType namespace is the same URI that ToXmlAsync passes for the outer element, so both XML
/// paths agree on the qualified name.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "DERDeviceInformation")]
public sealed record DERDeviceInformation : IDERDeviceInformation, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    /// <summary>
    /// Every parameter defaults to null, so callers name only the fields they have, and a
    /// parameterless call gives a record with every field null. Values are stored exactly as given,
    /// with no range or format checks.
    /// </summary>
    public DERDeviceInformation(IDERDRLCCapabilities? dRLCCapabilities = default, string? functionsImplemented = default, IDERGPSLocation? gpsLocation = default, string? href = default,
               string? lFDI = default, long? mfDate = default, string? mfHwVer = default, uint? mfID = default, string? mfInfo = default,
               string? mfModel = default, string? mfSerNum = default, uint? pollRate = default, ushort? primaryPower = default, ushort? secondaryPower = default,
               long? swActTime = default, string? swVer = default)
    {
        DRLCCapabilities = dRLCCapabilities;
        FunctionsImplemented = functionsImplemented;
        GpsLocation = gpsLocation;
        Href = href;
        LFDI = lFDI;
        MfDate = mfDate;
        MfHwVer = mfHwVer;
        MfID = mfID;
        MfInfo = mfInfo;
        MfModel = mfModel;
        MfSerNum = mfSerNum;
        PollRate = pollRate;
        PrimaryPower = primaryPower;
        SecondaryPower = secondaryPower;
        SwActTime = swActTime;
        SwVer = swVer;
    }

    /// <summary>
    /// Reads each field through a TryGet helper keyed by the same name ToJson writes, which lets
    /// this constructor read back ToJson output. Being internal, outside code reaches it only
    /// through the DERDeviceInformationJsonSerializer extensions below.
    /// </summary>
    internal DERDeviceInformation(JsonElement json)
    {
        DRLCCapabilities = json.TryGetDERDRLCCapabilities("dRLCCapabilities");
        FunctionsImplemented = json.TryGetString("functionsImplemented");
        GpsLocation = json.TryGetDERGPSLocation("gpsLocation");
        Href = json.TryGetString("href");
        LFDI = json.TryGetString("lFDI");
        MfDate = json.TryGetInt64("mfDate");
        MfHwVer = json.TryGetString("mfHwVer");
        MfID = json.TryGetUInt32("mfID");
        MfInfo = json.TryGetString("mfInfo");
        MfModel = json.TryGetString("mfModel");
        MfSerNum = json.TryGetString("mfSerNum");
        PollRate = json.TryGetUInt32("pollRate");
        PrimaryPower = json.TryGetUInt16("primaryPower");
        SecondaryPower = json.TryGetUInt16("secondaryPower");
        SwActTime = json.TryGetInt64("swActTime");
        SwVer = json.TryGetString("swVer");
    }

    /// <summary>
    /// The two nested objects, dRLCCapabilities and gpsLocation, are looked up with an empty
    /// prefix, while every scalar element uses defaultPrefix. All sixteen lookups share the one
    /// nsmgr, which must already map any prefix passed in.
    /// </summary>
    internal DERDeviceInformation(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        DRLCCapabilities = xmlElement.TryGetDERDRLCCapabilitiesFromElement("dRLCCapabilities", string.Empty, nsmgr);
        FunctionsImplemented = xmlElement.TryGetStringFromElement("functionsImplemented", defaultPrefix, nsmgr);
        GpsLocation = xmlElement.TryGetDERGPSLocationFromElement("gpsLocation", string.Empty, nsmgr);
        Href = xmlElement.TryGetStringFromElement("href", defaultPrefix, nsmgr);
        LFDI = xmlElement.TryGetStringFromElement("lFDI", defaultPrefix, nsmgr);
        MfDate = xmlElement.TryGetInt64FromElement("mfDate", defaultPrefix, nsmgr);
        MfHwVer = xmlElement.TryGetStringFromElement("mfHwVer", defaultPrefix, nsmgr);
        MfID = xmlElement.TryGetUInt32FromElement("mfID", defaultPrefix, nsmgr);
        MfInfo = xmlElement.TryGetStringFromElement("mfInfo", defaultPrefix, nsmgr);
        MfModel = xmlElement.TryGetStringFromElement("mfModel", defaultPrefix, nsmgr);
        MfSerNum = xmlElement.TryGetStringFromElement("mfSerNum", defaultPrefix, nsmgr);
        PollRate = xmlElement.TryGetUInt32FromElement("pollRate", defaultPrefix, nsmgr);
        PrimaryPower = xmlElement.TryGetUInt16FromElement("primaryPower", defaultPrefix, nsmgr);
        SecondaryPower = xmlElement.TryGetUInt16FromElement("secondaryPower", defaultPrefix, nsmgr);
        SwActTime = xmlElement.TryGetInt64FromElement("swActTime", defaultPrefix, nsmgr);
        SwVer = xmlElement.TryGetStringFromElement("swVer", defaultPrefix, nsmgr);
    }

    /// <summary>
    /// Writes only name/value pairs and never calls WriteStartObject or WriteEndObject, so the
    /// caller must open the enclosing JSON object before this call and close it afterwards. Nested
    /// objects go through SafeWriteObject, which receives the interface-typed values.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.SafeWriteObject("dRLCCapabilities", DRLCCapabilities);
        writer.SafeWriteString("functionsImplemented", FunctionsImplemented);
        writer.SafeWriteObject("gpsLocation", GpsLocation);
        writer.SafeWriteString("href", Href);
        writer.SafeWriteString("lFDI", LFDI);
        writer.SafeWriteInt64("mfDate", MfDate);
        writer.SafeWriteString("mfHwVer", MfHwVer);
        writer.SafeWriteUInt32("mfID", MfID);
        writer.SafeWriteString("mfInfo", MfInfo);
        writer.SafeWriteString("mfModel", MfModel);
        writer.SafeWriteString("mfSerNum", MfSerNum);
        writer.SafeWriteUInt32("pollRate", PollRate);
        writer.SafeWriteUInt16("primaryPower", PrimaryPower);
        writer.SafeWriteUInt16("secondaryPower", SecondaryPower);
        writer.SafeWriteInt64("swActTime", SwActTime);
        writer.SafeWriteString("swVer", SwVer);
    }

    /// <summary>
    /// Attributes are written before child elements because an XmlWriter accepts attributes only
    /// while the start tag is still open. Reversing these two awaits would break that ordering. The
    /// outer element uses a default prefix with the 2030.5 namespace.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(default, "DERDeviceInformation", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Returns an already completed ValueTask, because this record has no XML attributes. It is
    /// kept public so ToXmlAsync and outside callers can follow the same attribute-then-element
    /// sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }

    /// <summary>
    /// Emits child elements in the same order the XML constructor reads them, passing default for
    /// both prefix and namespace on every element. Callers that embed this record in their own
    /// element can call this directly after writing their own start tag.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.SafeWriteObjectToElementAsync("dRLCCapabilities", default, default, DRLCCapabilities).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("functionsImplemented", default, default, FunctionsImplemented).ConfigureAwait(false);
        await writer.SafeWriteObjectToElementAsync("gpsLocation", default, default, GpsLocation).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("href", default, default, Href).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("lFDI", default, default, LFDI).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("mfDate", default, default, MfDate).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("mfHwVer", default, default, MfHwVer).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("mfID", default, default, MfID).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("mfInfo", default, default, MfInfo).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("mfModel", default, default, MfModel).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("mfSerNum", default, default, MfSerNum).ConfigureAwait(false);
        await writer.SafeWriteUInt32ToElementAsync("pollRate", default, default, PollRate).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("primaryPower", default, default, PrimaryPower).ConfigureAwait(false);
        await writer.SafeWriteUInt16ToElementAsync("secondaryPower", default, default, SecondaryPower).ConfigureAwait(false);
        await writer.SafeWriteInt64ToElementAsync("swActTime", default, default, SwActTime).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("swVer", default, default, SwVer).ConfigureAwait(false);
    }

    /// <summary>
    /// Every property is init-only, so values are fixed after construction. A with-expression
    /// yields a modified copy, and record equality compares all sixteen properties.
    /// </summary>
    [JsonPropertyName("dRLCCapabilities")]
    [XmlElement("dRLCCapabilities")]
    public IDERDRLCCapabilities? DRLCCapabilities { get; init; }

    [JsonPropertyName("functionsImplemented")]
    [XmlElement("functionsImplemented")]
    public string? FunctionsImplemented { get; init; }

    [JsonPropertyName("gpsLocation")]
    [XmlElement("gpsLocation")]
    public IDERGPSLocation? GpsLocation { get; init; }

    [JsonPropertyName("href")]
    [XmlElement("href")]
    public string? Href { get; init; }

    [JsonPropertyName("lFDI")]
    [XmlElement("lFDI")]
    public string? LFDI { get; init; }

    /// <summary>
    /// mfDate is kept as a nullable 64-bit integer, and both JSON and XML read and write it as
    /// Int64.
    /// </summary>
    [JsonPropertyName("mfDate")]
    [XmlElement("mfDate")]
    public long? MfDate { get; init; }

    [JsonPropertyName("mfHwVer")]
    [XmlElement("mfHwVer")]
    public string? MfHwVer { get; init; }

    [JsonPropertyName("mfID")]
    [XmlElement("mfID")]
    public uint? MfID { get; init; }

    [JsonPropertyName("mfInfo")]
    [XmlElement("mfInfo")]
    public string? MfInfo { get; init; }

    [JsonPropertyName("mfModel")]
    [XmlElement("mfModel")]
    public string? MfModel { get; init; }

    [JsonPropertyName("mfSerNum")]
    [XmlElement("mfSerNum")]
    public string? MfSerNum { get; init; }

    [JsonPropertyName("pollRate")]
    [XmlElement("pollRate")]
    public uint? PollRate { get; init; }

    /// <summary>
    /// primaryPower and secondaryPower are nullable ushort, so they are read and written through
    /// the UInt16 helpers. Their range is 0 to 65535.
    /// </summary>
    [JsonPropertyName("primaryPower")]
    [XmlElement("primaryPower")]
    public ushort? PrimaryPower { get; init; }

    [JsonPropertyName("secondaryPower")]
    [XmlElement("secondaryPower")]
    public ushort? SecondaryPower { get; init; }

    [JsonPropertyName("swActTime")]
    [XmlElement("swActTime")]
    public long? SwActTime { get; init; }

    [JsonPropertyName("swVer")]
    [XmlElement("swVer")]
    public string? SwVer { get; init; }
}

/// <summary>
/// Extension methods that let any JsonElement be converted to DERDeviceInformation. They make the
/// internal JSON constructor usable as a delegate for the generic object and array helpers.
/// </summary>
public static class DERDeviceInformationJsonSerializer
{
    /// <summary>
    /// AggressiveInlining asks the JIT to inline this one-line wrapper. Behaviour does not depend
    /// on the hint.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation GetDERDeviceInformation(this JsonElement element)
    {
        // Treats the element itself as the object to read, as opposed to the overload below that
        // first selects a named property.
        return new DERDeviceInformation(element);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation GetDERDeviceInformation(this JsonElement element, string propertyName)
    {
        // Passes the one-argument overload as the converter, so GetObject finds the property and
        // this type only supplies construction.
        return element.GetObject(propertyName, GetDERDeviceInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static DERDeviceInformation? TryGetDERDeviceInformation(this JsonElement element, string propertyName)
    {
        // The nullable return lets callers treat the named property as optional, unlike the
        // non-Try overload above.
        return element.TryGetObject(propertyName, GetDERDeviceInformation);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERDeviceInformation> GetDERDeviceInformationArray(this JsonElement element)
    {
        // The null-forgiving operator only silences the nullable warning on the GetObjectArray
        // result. Each array item is converted by the one-argument overload.
        return element.GetObjectArray(GetDERDeviceInformation)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERDeviceInformation> GetDERDeviceInformationArray(this JsonElement element, string propertyName)
    {
        // Same as the previous overload, but the array is taken from the named property rather
        // than from the element itself.
        return element.GetObjectArray(propertyName, GetDERDeviceInformation)!;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<DERDeviceInformation>? TryGetDERDeviceInformationArray(this JsonElement element, string propertyName)
    {
        // Optional-array variant: the result stays nullable and is not forced with the
        // null-forgiving operator.
        return element.TryGetObjectArray(propertyName, GetDERDeviceInformation);
    }

}
