/*
 * Carries an optional user profile in a response and converts it to and from JSON or XML. The
 * constructors read the profile under "selmelixProfile", and ToJson and WriteXmlElementsAsync
 * write it under the same name. Because the profile is typed as IUserProfile, reading and writing
 * are left to the profile's own readers and the Safe writer helpers. The JSON extension class at
 * the end routes every read through the internal JsonElement constructor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

using Torrinix;
using Torrinix.Graph;
using Torrinix.Text.Json;





namespace Torrinix.Principals.Users;

/// <summary>
/// ToXmlAsync repeats this type name and namespace literally, so the two must change together.
/// </summary>
[XmlType(TypeName = nameof(SyncUserSelmelixProfileResponse),
    Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SyncUserSelmelixProfileResponse : ISyncUserSelmelixProfileResponse
{
    /// <summary>
    /// Typed as the interface, so any IUserProfile implementation can be stored and written.
    /// </summary>
    private readonly IUserProfile? _selmelixProfile;
    
    /// <summary>
    /// The default of null lets the record be created without a profile.
    /// </summary>
    public SyncUserSelmelixProfileResponse(
        IUserProfile? selmelixProfile = null)
    {
        SelmelixProfile = selmelixProfile;
    }

    internal SyncUserSelmelixProfileResponse(JsonElement json)
    {
        // TryGet is used so that a missing "selmelixProfile" property gives a null profile instead
        // of a failure.
        SelmelixProfile = json.TryGetUserProfile("selmelixProfile");
    }

    internal SyncUserSelmelixProfileResponse(
        XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // Uses the TryGet reader, like the JSON constructor, and passes an empty prefix rather
        // than the incoming defaultPrefix, while still forwarding nsmgr.
        SelmelixProfile = xmlElement.TryGetUserProfileFromElement("selmelixProfile", defaultPrefix:"", nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        // Writes only the named property, so the caller must have a JSON object open on the
        // writer.
        writer.SafeWriteObject("selmelixProfile", SelmelixProfile);
    }

    /// <summary>
    /// Attributes must precede child elements on an XmlWriter, hence the call order below.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null, nameof(SyncUserSelmelixProfileResponse), ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// No XML attributes belong to this response; the method keeps the shared write sequence.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer) => ValueTask.CompletedTask;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        // The profile element is nested inside the element that ToXmlAsync opened.
        await writer.SafeWriteObjectToElementAsync(
            "selmelixProfile", null, null, SelmelixProfile)
        .ConfigureAwait(false);
    }

    #region -- Public elements/properties --

    /// <summary>
    /// The JSON and XML names must match "selmelixProfile" as used by the constructors and writers.
    /// </summary>
    [JsonPropertyName("selmelixProfile")]
    [XmlElement("selmelixProfile")]
    public IUserProfile? SelmelixProfile
    {
        get => _selmelixProfile;
        init => _selmelixProfile = value;
    }

    #endregion
}

/// <summary>
/// Every reader here passes GetSyncUserSelmelixProfileResponse as the factory, so results always
/// come from the JsonElement constructor.
/// </summary>
public static class SyncUserSelmelixProfileResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse GetSyncUserSelmelixProfileResponse(this JsonElement element) => new(element);
    
    /// <summary>
    /// Selects the named child property first, then builds the response from it.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse GetSyncUserSelmelixProfileResponse(this JsonElement element, string propertyName)
        => element.GetObject(propertyName, GetSyncUserSelmelixProfileResponse);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SyncUserSelmelixProfileResponse TryGetSyncUserSelmelixProfileResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetSyncUserSelmelixProfileResponse);
    
    
    /// <summary>
    /// For an element that is itself a JSON array; each item becomes one response.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponse> GetSyncUserSelmelixProfileResponseArray(this JsonElement element)
        => element.GetObjectArray(GetSyncUserSelmelixProfileResponse);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponse> GetSyncUserSelmelixProfileResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetSyncUserSelmelixProfileResponse);
    
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SyncUserSelmelixProfileResponse> TryGetSyncUserSelmelixProfileResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetSyncUserSelmelixProfileResponse);
}
