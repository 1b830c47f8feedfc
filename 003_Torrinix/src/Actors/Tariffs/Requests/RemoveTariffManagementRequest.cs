using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

#pragma warning disable IDE0060

namespace Torrinix.Actors.Tariffs.Requests;

/// <summary>
/// Request to remove tariff management
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveTariffManagementRequest")]
#if HAFNIUM_ACTORS
[MessagePack.MessagePackObject]
#endif
public sealed record RemoveTariffManagementRequest : IRemoveTariffManagementRequest
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA1860")]
    System.Type EqualityContract => typeof(RemoveTariffManagementRequest);

    /// <summary>
    /// Create a new RemoveTariffManagementRequest
    /// </summary>
    public RemoveTariffManagementRequest(Guid id)
    {
        this.Id = id;
    }

    #region JSON Serialization
    internal RemoveTariffManagementRequest(JsonElement json)
    {
        Id = json.GetGuid("id");
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteGuid("id", Id);
    }
    #endregion
    #region XML Serialization
    internal RemoveTariffManagementRequest(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr
    )
    {
        Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    }

    public async System.Threading.Tasks.ValueTask ToXmlAsync(
        System.Xml.XmlWriter writer
    )
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "RemoveTariffManagementRequest",
            ns: "urn:ieee:std:2030.5:ns"
            ).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }


    public System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(
#pragma warning restore IDE0060
        System.Xml.XmlWriter writer
    )
    {
        return default;
    }

    public async System.Threading.Tasks.ValueTask WriteXmlElementsAsync(
        System.Xml.XmlWriter writer
    )
    {
        await writer.WriteGuidToElementAsync(
            "id",
            null,
            null,
            Id
            ).ConfigureAwait(continueOnCapturedContext: false);
    }

    #endregion
    #region Members

    /// <summary>
    /// Gets the identifier
    /// </summary>
    #if HAFNIUM_ACTORS
    [MessagePack.Key(0)]
    #endif
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public Guid Id
    {
        get => _id; 
        init => _id = value;
    }
    #endregion
    private readonly System.Guid _id;
}

#region JSON Serialization
public static class RemoveTariffManagementRequestJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementRequest GetRemoveTariffManagementRequest(this System.Text.Json.JsonElement element) =>
        new RemoveTariffManagementRequest(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementRequest GetRemoveTariffManagementRequest(
        this System.Text.Json.JsonElement element,
        string propertyName
    ) =>
        element.GetObject<RemoveTariffManagementRequest>(
            propertyName,
            GetRemoveTariffManagementRequest
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static RemoveTariffManagementRequest? TryGetRemoveTariffManagementRequest(
        this System.Text.Json.JsonElement element,
        string propertyName
    ) =>
        element.TryGetObject<RemoveTariffManagementRequest>(
                propertyName,
                GetRemoveTariffManagementRequest
                );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest> GetRemoveTariffManagementRequestArray(
        this System.Text.Json.JsonElement element
    ) =>
        element.GetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest>(
            GetRemoveTariffManagementRequest
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest> GetRemoveTariffManagementRequestArray(
        this System.Text.Json.JsonElement element,
        string propertyName
    ) =>
        element.GetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest>(
            propertyName,
            GetRemoveTariffManagementRequest
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest>? TryGetRemoveTariffManagementRequestArray(
        this System.Text.Json.JsonElement element,
        string propertyName
    ) =>
        element.TryGetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest>(
                propertyName,
                GetRemoveTariffManagementRequest
                );
}
#endregion
#region XML Serialization
public static class RemoveTariffManagementRequestXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest GetRemoveTariffManagementRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        new Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns")
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest GetRemoveTariffManagementRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest? TryGetRemoveTariffManagementRequestFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest> GetRemoveTariffManagementRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequest>? TryGetRemoveTariffManagementRequestArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestFromElement
            );
}
#endregion
