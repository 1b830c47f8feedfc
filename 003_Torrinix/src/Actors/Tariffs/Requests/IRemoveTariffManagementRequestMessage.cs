#pragma warning disable IDE0060
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

using Torrinix.Text.Json;
using Torrinix.Messaging;

namespace Torrinix.Actors.Tariffs.Requests;

[AddTypeDiscriminator]
[JsonImplementationTypeOverride(Type = "Actors/Tariffs/Requests/RemoveTariffManagement")]
public interface IRemoveTariffManagementRequestMessage : IRequestMessage<IRemoveTariffManagementRequest>
{
}

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveTariffManagementRequestMessage")]
#if HAFNIUM_ACTORS
[MessagePack.MessagePackObject]
#endif
public sealed record RemoveTariffManagementRequestMessage :
    RequestMessage<IRemoveTariffManagementRequest>,
    IRemoveTariffManagementRequestMessage
{

    [System.Diagnostics.CodeAnalysis.SuppressMessage("", "CA1860")]
    protected override System.Type EqualityContract => typeof(RemoveTariffManagementRequestMessage);

    public RemoveTariffManagementRequestMessage(
        IMessage correlation,
        Guid actorId,
        IRemoveTariffManagementRequest request,
        RequestSource? source = null
        ) : base(correlation, actorId, request, source)
    {
    }

    #region JSON Serialization
    internal RemoveTariffManagementRequestMessage(JsonElement json) :
        base(
            request: json.GetRemoveTariffManagementRequest("request"),
            json: json
        )
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    #endregion
    #region XML Serialization
    internal RemoveTariffManagementRequestMessage(
        System.Xml.XmlElement xmlElement,
        string defaultPrefix,
        System.Xml.XmlNamespaceManager nsmgr
        ) : base(
            request: xmlElement.GetRemoveTariffManagementRequestFromElement("request", defaultPrefix, nsmgr: nsmgr),
            xmlElement,
            defaultPrefix,
            nsmgr
        )
    {
    }

    public async override System.Threading.Tasks.ValueTask ToXmlAsync(
        System.Xml.XmlWriter writer
    )
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: "RemoveTariffManagementRequestMessage",
            ns: "urn:ieee:std:2030.5:ns"
            ).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlAttributesAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(continueOnCapturedContext: false);

        await writer.WriteEndElementAsync().ConfigureAwait(continueOnCapturedContext: false);
    }

    #endregion
    #region Torrinix.Messaging.IMessage
    #region XML Members

    [XmlElement("_t")]
    [JsonPropertyName("_t")]
    public override string Type => "Actors/Tariffs/Requests/RemoveTariffManagement";
    #endregion
    #endregion
    #region Torrinix.Messaging.IRequestMessage
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
        new RemoveTariffManagementNotificationMessage(
            request: this,
            response: response,
            targetActorId: targetActorId
            );
    #endregion

    #region Standard Methods
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();

        builder.Append("RemoveTariffManagementRequestMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }


    public bool Equals(RemoveTariffManagementRequestMessage? other)
    {
        return (object)this == other || base.Equals(other);
    }
    #endregion
    #region Copy Constructor

    /// <summary>
    /// Copy constructor
    /// </summary>
    private RemoveTariffManagementRequestMessage(RemoveTariffManagementRequestMessage original) : base(original)
    {
    }

    #endregion
}

#region JSON Serialization
public static class RemoveTariffManagementRequestMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage GetRemoveTariffManagementRequestMessage(
        this JsonElement element
    ) =>
        new Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage(element);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage GetRemoveTariffManagementRequestMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObject<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>(
            propertyName,
            GetRemoveTariffManagementRequestMessage
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage? TryGetRemoveTariffManagementRequestMessage(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObject<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>(
            propertyName,
            GetRemoveTariffManagementRequestMessage
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage> GetRemoveTariffManagementRequestMessageArray(
        this JsonElement element
    ) =>
        element.GetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>(
            GetRemoveTariffManagementRequestMessage
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage> GetRemoveTariffManagementRequestMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.GetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>(
            propertyName,
            GetRemoveTariffManagementRequestMessage
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>? TryGetRemoveTariffManagementRequestMessageArray(
        this JsonElement element,
        string propertyName
    ) =>
        element.TryGetObjectArray<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>(
            propertyName,
            GetRemoveTariffManagementRequestMessage
            );
}
#endregion
#region XML Serialization
public static class RemoveTariffManagementRequestMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage GetRemoveTariffManagementRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        new Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage(
            xmlElement,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns")
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage GetRemoveTariffManagementRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestMessageFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage? TryGetRemoveTariffManagementRequestMessageFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestMessageFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage> GetRemoveTariffManagementRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.GetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestMessageFromElement
            );

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Tariffs.Requests.RemoveTariffManagementRequestMessage>? TryGetRemoveTariffManagementRequestMessageArrayFromElement(
        this System.Xml.XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        System.Xml.XmlNamespaceManager? nsmgr = null
    ) =>
        xmlElement.TryGetObjectArrayFromElement(
            propertyName,
            defaultPrefix: defaultPrefix ?? "ns",
            nsmgr: nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix: "ns", defaultNamespace: "urn:ieee:std:2030.5:ns"),
            GetRemoveTariffManagementRequestMessageFromElement
            );
}
#endregion
