namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP;

using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Text.Json;

public static class TransactionEventJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent GetTransactionEvent(this JsonElement element)
        => element.GetStringEnum<TransactionEvent>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent GetTransactionEvent(this JsonElement element, string propertyName)
        => element.GetStringEnum<TransactionEvent>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent? TryGetTransactionEvent(this JsonElement element, string propertyName)
        => element.TryGetStringEnum<TransactionEvent>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent> GetTransactionEventArray(this JsonElement element)
        => element.GetStringEnumArray<TransactionEvent>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent> GetTransactionEventArray(this JsonElement element, string propertyName)
        => element.GetStringEnumArray<TransactionEvent>(propertyName);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent>? TryGetTransactionEventArray(this JsonElement element, string propertyName)
        => element.TryGetStringEnumArray<TransactionEvent>(propertyName);

}

public static class TransactionEventXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent GetTransactionEventFromElement(this XmlElement element)
        => element.GetStringEnumFromElement<TransactionEvent>();

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent GetTransactionEventFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromElement<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent? TryGetTransactionEventFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromElement<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent> GetTransactionEventArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromElement<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent>? TryGetTransactionEventArrayFromElement(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromElement<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent GetTransactionEventFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumFromAttribute<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static TransactionEvent? TryGetTransactionEventFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumFromAttribute<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent> GetTransactionEventArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.GetStringEnumArrayFromAttribute<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<TransactionEvent>? TryGetTransactionEventArrayFromAttribute(this XmlElement element, string propertyName, string? defaultPrefix, XmlNamespaceManager nsmgr)
        => element.TryGetStringEnumArrayFromAttribute<TransactionEvent>(propertyName, defaultPrefix ?? "ns", nsmgr);

}
