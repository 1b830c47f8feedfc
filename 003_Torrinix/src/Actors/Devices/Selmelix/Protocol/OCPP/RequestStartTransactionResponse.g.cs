namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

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

/// <summary>
/// This defines the XmlType of the XmlElement that encapsulates the class.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = nameof(RequestStartTransactionResponse))]
public sealed record RequestStartTransactionResponse : IRequestStartTransactionResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public RequestStartTransactionResponse(RequestStartStopStatus status, string? transactionId = null)
    {
        Status = status;
        TransactionId = transactionId;
    }

    internal RequestStartTransactionResponse(JsonElement json)
    {
        Status = json.GetRequestStartStopStatus("status");
        TransactionId = json.TryGetString("transactionId");
    }

    internal RequestStartTransactionResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        Status = xmlElement.GetRequestStartStopStatusFromElement("status", string.Empty, nsmgr);
        TransactionId = xmlElement.TryGetStringFromElement("transactionId", defaultPrefix, nsmgr);
    }

    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteStringEnum("status", Status);
        writer.SafeWriteString("transactionId", TransactionId);
    }

    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, nameof(RequestStartTransactionResponse), "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        => default;

    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteStringEnumToElementAsync("status", (string?)null, (string?)null, Status).ConfigureAwait(false);
        await writer.SafeWriteStringToElementAsync("transactionId", (string?)null, (string?)null, TransactionId).ConfigureAwait(false);
    }

    [XmlElement("status")]
    [JsonPropertyName("status")]
    public RequestStartStopStatus Status { get; init; }

    [XmlElement("transactionId")]
    [JsonPropertyName("transactionId")]
    public string? TransactionId { get; init; }

}

public static class RequestStartTransactionResponseJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartTransactionResponse GetRequestStartTransactionResponse(this JsonElement element)
        => new RequestStartTransactionResponse(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartTransactionResponse GetRequestStartTransactionResponse(this JsonElement element, string propertyName)
        => element.GetObject<RequestStartTransactionResponse>(propertyName, GetRequestStartTransactionResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static RequestStartTransactionResponse? TryGetRequestStartTransactionResponse(this JsonElement element, string propertyName)
        => element.TryGetObject(propertyName, GetRequestStartTransactionResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartTransactionResponse> GetRequestStartTransactionResponseArray(this JsonElement element)
        => element.GetObjectArray(GetRequestStartTransactionResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartTransactionResponse> GetRequestStartTransactionResponseArray(this JsonElement element, string propertyName)
        => element.GetObjectArray(propertyName, GetRequestStartTransactionResponse);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<RequestStartTransactionResponse>? TryGetRequestStartTransactionResponseArray(this JsonElement element, string propertyName)
        => element.TryGetObjectArray(propertyName, GetRequestStartTransactionResponse);

}
