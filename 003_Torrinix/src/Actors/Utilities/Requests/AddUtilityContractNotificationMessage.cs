/*
 * Represents the notification built from an add-utility-contract request, its response and the
 * target actor's id, and reads or writes it as JSON and XML. The record adds no fields of its own.
 * Construction, serialization bodies, printing and equality all defer to the notification base,
 * while this type supplies its XML element name and a fixed request-type string. In each of the
 * two static extension classes, one method builds a single message from an element. Every other
 * overload passes that method as the factory for a named property or an array.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Utilities.Requests;

[XmlType(TypeName = "AddUtilityContractNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record AddUtilityContractNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Tying the equality contract to this type keeps it from equalling a different notification
    /// type that holds the same base data.
    /// </summary>
    protected override Type EqualityContract => typeof(AddUtilityContractNotificationMessage);

    public AddUtilityContractNotificationMessage(IAddUtilityContractRequestMessage request,
        IResponseMessage response,
        Guid targetActorId)
        : base(request, response, targetActorId) { }

    /// <summary>
    /// Both reader constructors leave all field parsing to the base.
    /// </summary>
    internal AddUtilityContractNotificationMessage(JsonElement json)
        : base(json) { }

    internal AddUtilityContractNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
        base(xmlElement, defaultPrefix, nsmgr) { }

    public override void ToJson(Utf8JsonWriter writer) { base.ToJson(writer); }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "AddUtilityContractNotificationMessage", "urn:ieee:std:2030.5:ns")
            .ConfigureAwait(false);
        // Attributes must precede the child elements, since an XmlWriter rejects attributes after
        // element content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed string written as _rt in both JSON and XML; it does not depend on the request that
    /// was passed in.
    /// </summary>
    [System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Utilities/Requests/AddUtilityContract";

    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append(nameof(AddUtilityContractNotificationMessage));
        builder.Append(" { ");
        // With members printed, the output reads "AddUtilityContractNotificationMessage { ... }"
        // with a space before the brace; with none, it reads
        // "AddUtilityContractNotificationMessage { }".
        if (PrintMembers(builder)) { builder.Append(' '); }

        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(System.Text.StringBuilder builder) { return base.PrintMembers(builder); }

    public override int GetHashCode() { return base.GetHashCode(); }

    public bool Equals(AddUtilityContractNotificationMessage? other)
    {
        // The reference check returns true at once for the same instance; otherwise the base
        // compares the shared fields, including the equality contract.
        return ReferenceEquals(this, other) || base.Equals(other);
    }
}

/// <summary>
/// JSON readers for the notification; each overload funnels into the single-element method, which
/// calls the JsonElement constructor.
/// </summary>
public static class AddUtilityContractNotificationMessageJsonSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessage(
        this JsonElement element)
    {
        return new AddUtilityContractNotificationMessage(element);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessage(
        this JsonElement element,
        string propertyName)
    {
        // The reader above is passed as a method group, so GetObject does the property lookup and
        // the constructor does the parsing.
        return element.GetObject(propertyName, GetAddUtilityContractNotificationMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage TryGetAddUtilityContractNotificationMessage(
        this JsonElement element,
        string propertyName)
    {
        // Uses the same factory as the non-Try overload; TryGetObject decides how a missing
        // property is handled.
        return element.TryGetObject(propertyName, GetAddUtilityContractNotificationMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> GetAddUtilityContractNotificationMessageArray(
        this JsonElement element)
    {
        // No property name here, so the element itself is handed to GetObjectArray together with
        // the same factory.
        return element.GetObjectArray(GetAddUtilityContractNotificationMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage> GetAddUtilityContractNotificationMessageArray(
        this JsonElement element,
        string propertyName)
    {
        return element.GetObjectArray(propertyName, GetAddUtilityContractNotificationMessage);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage>
        TryGetAddUtilityContractNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetAddUtilityContractNotificationMessage);
    }
}

/// <summary>
/// XML readers for the notification. An omitted prefix falls back to "ns", and an omitted namespace
/// manager is built from the element for the urn:ieee:std:2030.5:ns namespace.
/// </summary>
public static class AddUtilityContractNotificationMessageXmlSerializer
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage
        GetAddUtilityContractNotificationMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // Here the fallback manager binds the same prefix that is passed on. For defaultPrefix
        // "x", both the prefix and the manager use "x"; for null, both use "ns".
        return new AddUtilityContractNotificationMessage(xmlElement, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager(defaultPrefix ?? "ns", "urn:ieee:std:2030.5:ns"));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage GetAddUtilityContractNotificationMessageFromElement(
        this XmlElement xmlElement,
        string propertyName,
        string? defaultPrefix = null,
        XmlNamespaceManager? nsmgr = null)
    {
        // The fallback manager binds "ns" whatever defaultPrefix is. GetObjectFromElement takes
        // the property name, and the single-element reader above serves as its factory.
        return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractNotificationMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static AddUtilityContractNotificationMessage?
        TryGetAddUtilityContractNotificationMessageFromElement(this XmlElement xmlElement, string propertyName,
            string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
    {
        // Declared nullable; it uses the same defaults and factory as the overload above, with
        // TryGetObjectFromElement doing the lookup.
        return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractNotificationMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage>
        GetAddUtilityContractNotificationMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // Array form of the named-property read, with the same prefix and manager defaults and the
        // same factory.
        return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractNotificationMessageFromElement);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddUtilityContractNotificationMessage>
        TryGetAddUtilityContractNotificationMessageArrayFromElement(this XmlElement xmlElement,
            string propertyName,
            string? defaultPrefix = null,
            XmlNamespaceManager? nsmgr = null)
    {
        // Try variant of the array read; how an absent property is reported is left to
        // TryGetObjectArrayFromElement.
        return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
            nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
            GetAddUtilityContractNotificationMessageFromElement);
    }
}
