/*
 * Defines the request message that asks for a support company to be added, plus JSON helpers that
 * rebuild it from a JsonElement. The record adds no fields of its own: it passes the correlation
 * message, actor id, request payload and optional source to RequestMessage and keeps only a fixed
 * "_t" type string. JSON and XML reading both pull the payload from a child named "request" before
 * the base constructor reads the shared envelope. Writing, printing, hashing and equality all
 * defer to the base, and ToNotification turns a handled request plus its response into the
 * matching notification for a target actor.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
///  Request message to add a support company.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "AddSupportCompanyRequestMessage")]
public sealed record AddSupportCompanyRequestMessage : RequestMessage<IAddSupportCompanyRequest>, IAddSupportCompanyRequestMessage, IEquatable<AddSupportCompanyRequestMessage>
{
    //--------------------------------------------------------------
    // Constructors
    //--------------------------------------------------------------

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public AddSupportCompanyRequestMessage(IMessage correlation, Guid actorId, IAddSupportCompanyRequest request, RequestSource? source = null)
        : base(correlation, actorId, request, source)
    {
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    internal AddSupportCompanyRequestMessage(JsonElement json)
        : base(json.GetAddSupportCompanyRequest(@"request"), json)
    {
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    internal AddSupportCompanyRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement.GetAddSupportCompanyRequestFromElement(@"request", @"", nsmgr), xmlElement, defaultPrefix, nsmgr)
    {
    }

    //--------------------------------------------------------------
    // Serializers
    //--------------------------------------------------------------

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Nothing is written beyond what the base writes, because this record declares no fields
        // of its own to serialize.
        base.ToJson(writer);
    }


    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        // A null prefix lets the XmlWriter pick the prefix for the urn:ieee:std:2030.5:ns
        // namespace, so the element name matches the XmlType attribute on the record.
        await writer.WriteStartElementAsync(null, @"AddSupportCompanyRequestMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written right after the start element and before any child content,
        // or XmlWriter throws, so this call has to stay ahead of WriteXmlElementsAsync.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // ConfigureAwait(false) on each step keeps the writes from resuming on a captured
        // synchronization context; the end element closes what the first call opened.
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    // ReSharper restore RedundantVerbatimPrefix
    // ReSharper restore StringLiteralTypo
    // ReSharper restore IdentifierTypo

    //--------------------------------------------------------------
    // Request Properties
    //--------------------------------------------------------------
    // ReSharper disable IdentifierTypo
    // ReSharper disable StringLiteralTypo
    // ReSharper disable RedundantNameQualifier
    // ReSharper disable RedundantVerbatimPrefix

    [property: JsonPropertyName(@"_t")]
    [XmlElement(@"_t")]
    public override string Type => @"Actors/Applications/TorrinixApplications/Requests/AddSupportCompany";

    //--------------------------------------------------------------
    // Object Properties
    //--------------------------------------------------------------



    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        // Pairs this request with the response and the actor that should be told, so the
        // notification carries both sides of the exchange.
        return new AddSupportCompanyNotificationMessage(this, response, targetActorId);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public override string ToString()
    {
            // Follows the compiler's record layout: the type name, then " { ", then the members
            // and "}". If PrintMembers writes "A = 1" the result is
            // "AddSupportCompanyRequestMessage { A = 1 }".
            var builder = new StringBuilder();
            builder.Append(@"AddSupportCompanyRequestMessage");
            builder.Append(@" { ");
            // PrintMembers returns false when it wrote nothing, so an empty record prints
            // "AddSupportCompanyRequestMessage { }" with a single space inside the braces.
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append("}");
            return builder.ToString();
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Only the base members are printed, since this record declares no members that ToString
        // should show.
        return base.PrintMembers(builder);
    }


    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public override int GetHashCode()
    {
        // Hashing uses only base state, which keeps it consistent with Equals below: two messages
        // that compare equal also hash the same.
        return base.GetHashCode();
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    public bool Equals(AddSupportCompanyRequestMessage? other)
    {
        // Returns true at once for the same instance without calling the base; otherwise the
        // result is exactly the base comparison, as there are no extra fields to check.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    //--------------------------------------------------------------
    // Disabled Members
    //--------------------------------------------------------------
    private AddSupportCompanyRequestMessage(AddSupportCompanyRequestMessage original) : base(original)
    {
    }
    // ReSharper restore RedundantNameQualifier
    // ReSharper restore RedundantVerbatimPrefix
    // ReSharper restore StringLiteralTypo
    // ReSharper restore IdentifierTypo
}   


/// <summary>
///  JSON readers for the add support company request.
/// </summary>
public static class AddSupportCompanyRequestMessageJsonSerializer
{

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage GetAddSupportCompanyRequestMessage(this JsonElement element)
    {
        // Wraps the internal JSON constructor in a static method so that it can be passed as a
        // method group to the property and array helpers below.
        return new AddSupportCompanyRequestMessage(element);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage GetAddSupportCompanyRequestMessage(this JsonElement element, string propertyName)
    {
        // Reads the object stored under propertyName, handing the single-element reader above to
        // GetObject as the converter.
        return element.GetObject(propertyName, GetAddSupportCompanyRequestMessage);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyRequestMessage? TryGetAddSupportCompanyRequestMessage(this JsonElement element, string propertyName)
    {
        // Same lookup as the required form, but the nullable return type lets a result of null
        // come back to the caller.
        return element.TryGetObject(propertyName, GetAddSupportCompanyRequestMessage);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyRequestMessage>? GetAddSupportCompanyRequestMessageArray(this JsonElement element)
    {
        // Treats this element itself as the array and converts each item with the single-element
        // reader; the return type allows null.
        return element.GetObjectArray(GetAddSupportCompanyRequestMessage);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyRequestMessage>? GetAddSupportCompanyRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Looks up the array under propertyName first, then converts each entry with the same
        // single-element reader.
        return element.GetObjectArray(propertyName, GetAddSupportCompanyRequestMessage);
    }

    ///<inheritdoc cref="IAddSupportCompanyRequestMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyRequestMessage>? TryGetAddSupportCompanyRequestMessageArray(this JsonElement element, string propertyName)
    {
        // Try form of the property array reader; its nullable return lets the caller get null
        // instead of a list.
        return element.TryGetObjectArray(propertyName, GetAddSupportCompanyRequestMessage);
    }

}
