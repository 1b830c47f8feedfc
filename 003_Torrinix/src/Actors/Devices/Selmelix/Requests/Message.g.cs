#nullable enable
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Actors.Devices.Selmelix.HistoricalData;
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Requests;

public static class GetDigitalTwinStateRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage GetGetDigitalTwinStateRequestMessage(this JsonElement element) => new GetDigitalTwinStateRequestMessage(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage GetGetDigitalTwinStateRequestMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetGetDigitalTwinStateRequestMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage? TryGetGetDigitalTwinStateRequestMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetGetDigitalTwinStateRequestMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateRequestMessage> GetGetDigitalTwinStateRequestMessageArray(this JsonElement element) => element.GetObjectArray(static element => element.GetGetDigitalTwinStateRequestMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateRequestMessage> GetGetDigitalTwinStateRequestMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetGetDigitalTwinStateRequestMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateRequestMessage>? TryGetGetDigitalTwinStateRequestMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetGetDigitalTwinStateRequestMessage());
}
#nullable enable

public static class GetDigitalTwinStateRequestMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage GetGetDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new GetDigitalTwinStateRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage GetGetDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateRequestMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateRequestMessage TryGetGetDigitalTwinStateRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateRequestMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateRequestMessage> GetGetDigitalTwinStateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateRequestMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateRequestMessage>? TryGetGetDigitalTwinStateRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateRequestMessageFromElement);
}
#nullable enable

[XmlType("GetDigitalTwinStateNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record GetDigitalTwinStateNotificationMessage : NotificationMessage
{
    public GetDigitalTwinStateNotificationMessage(IGetDigitalTwinStateRequestMessage request, IResponseMessage response, Guid targetActorId)
        : base(request, response, targetActorId)
    {
    }

#nullable enable
    internal GetDigitalTwinStateNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal GetDigitalTwinStateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "GetDigitalTwinStateNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType
    {
        get => "Actors/Devices/Selmelix/Requests/GetDigitalTwinState";
    }

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(GetDigitalTwinStateNotificationMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(GetDigitalTwinStateNotificationMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    private GetDigitalTwinStateNotificationMessage(GetDigitalTwinStateNotificationMessage original) : base(original)
    {
    }
}
#nullable enable

public static class GetDigitalTwinStateNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage GetGetDigitalTwinStateNotificationMessage(this JsonElement element) => new GetDigitalTwinStateNotificationMessage(element);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage GetGetDigitalTwinStateNotificationMessage(this JsonElement element, string propertyName) => element.GetObject(propertyName, static element => element.GetGetDigitalTwinStateNotificationMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage? TryGetGetDigitalTwinStateNotificationMessage(this JsonElement element, string propertyName) => element.TryGetObject(propertyName, static element => element.GetGetDigitalTwinStateNotificationMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateNotificationMessage> GetGetDigitalTwinStateNotificationMessageArray(this JsonElement element) => element.GetObjectArray(static element => element.GetGetDigitalTwinStateNotificationMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateNotificationMessage> GetGetDigitalTwinStateNotificationMessageArray(this JsonElement element, string propertyName) => element.GetObjectArray(propertyName, static element => element.GetGetDigitalTwinStateNotificationMessage());
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateNotificationMessage>? TryGetGetDigitalTwinStateNotificationMessageArray(this JsonElement element, string propertyName) => element.TryGetObjectArray(propertyName, static element => element.GetGetDigitalTwinStateNotificationMessage());
}
#nullable enable

public static class GetDigitalTwinStateNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage GetGetDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => new GetDigitalTwinStateNotificationMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage GetGetDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetDigitalTwinStateNotificationMessage TryGetGetDigitalTwinStateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateNotificationMessage> GetGetDigitalTwinStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateNotificationMessageFromElement);
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetDigitalTwinStateNotificationMessage>? TryGetGetDigitalTwinStateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default) => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetGetDigitalTwinStateNotificationMessageFromElement);
}
#nullable enable

[XmlType("SelmelixGetHistoricalDataRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGetHistoricalDataRequestMessage : GrainRequestMessage<ISelmelixGetHistoricalDataRequest>, ISelmelixGetHistoricalDataRequestMessage
{
    public SelmelixGetHistoricalDataRequestMessage(IMessage correlation, Guid actorId, ISelmelixGetHistoricalDataRequest request, RequestSource? source = default)
        : base(correlation, actorId, request, source)
    {
    }

#nullable enable
    internal SelmelixGetHistoricalDataRequestMessage(JsonElement json)
        : base(json.GetSelmelixGetHistoricalDataRequest("request")!, json)
    {
    }

    internal SelmelixGetHistoricalDataRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetSelmelixGetHistoricalDataRequestFromElement("request", "", nsmgr)!, xmlElement, defaultPrefix, nsmgr)
    {
    }

    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "SelmelixGetHistoricalDataRequestMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer)
            .ConfigureAwait(false);
        await WriteXmlElementsAsync(writer)
            .ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type
    {
        get => "Actors/Devices/Selmelix/Requests/SelmelixGetHistoricalData";
    }

    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new SelmelixGetHistoricalDataNotificationMessage(this, response, targetActorId);
    }

    public override string ToString()
    {
        var builder = new StringBuilder();

        builder.Append(nameof(SelmelixGetHistoricalDataRequestMessage));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    public bool Equals(SelmelixGetHistoricalDataRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    private SelmelixGetHistoricalDataRequestMessage(SelmelixGetHistoricalDataRequestMessage original) : base(original)
    {
    }
}
