/*
 * Defines the notification sent after a get signing authority certificate request is handled, plus
 * JSON and XML helpers that rebuild it from a parsed element. It holds no state of its own: the
 * constructors pass the request, response and target actor id, or the raw JSON or XML element,
 * straight to NotificationMessage, and the record keeps only a fixed "_rt" string naming the
 * request type it reports on. Writing, printing, hashing and equality all defer to the base. Every
 * XML helper resolves a missing prefix to "ns" and a missing namespace manager to one from
 * DefaultNamespaceManager before it reads anything.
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
///  Notification raised for a get signing authority certificate request.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GetSigningAuthorityCertificateNotificationMessage")]
public sealed record GetSigningAuthorityCertificateNotificationMessage : NotificationMessage, IEquatable<GetSigningAuthorityCertificateNotificationMessage>
{
    //--------------------------------------------------------------
    // Constructors
    //--------------------------------------------------------------

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public GetSigningAuthorityCertificateNotificationMessage(IGetSigningAuthorityCertificateRequestMessage request, IResponseMessage response, Guid targetActorId)
    : base(request, response, targetActorId)
    {

    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    internal GetSigningAuthorityCertificateNotificationMessage(JsonElement json)
        : base(json)
    {
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    internal GetSigningAuthorityCertificateNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    //--------------------------------------------------------------
    // Serializers
    //--------------------------------------------------------------

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        // Only the base writes JSON here, since this record adds no fields; the "_rt" value comes
        // from the RequestType override.
        base.ToJson(writer);
    }


    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element is named after the notification type in the urn:ieee:std:2030.5:ns
        // namespace; a null prefix leaves the choice of prefix to the writer.
        await writer.WriteStartElementAsync(null, @"GetSigningAuthorityCertificateNotificationMessage", @"urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must come straight after the start element and before child elements, so this
        // order cannot be swapped without XmlWriter throwing.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        // Child elements come from the base, as this record adds none of its own.
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        // Closes the element opened above; ConfigureAwait(false) keeps each await from resuming on
        // a captured context.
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

    [property: JsonPropertyName(@"_rt")]
    [XmlElement(@"_rt")]
    public override string RequestType => @"Actors/Applications/TorrinixApplications/Requests/GetSigningAuthorityCertificate";

    //--------------------------------------------------------------
    // Object Properties
    //--------------------------------------------------------------



    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public override string ToString()
    {
            // Builds the same shape as compiler-made record text:
            // "GetSigningAuthorityCertificateNotificationMessage { " then members then "}".
            var builder = new StringBuilder();
            builder.Append(@"GetSigningAuthorityCertificateNotificationMessage");
            builder.Append(@" { ");
            // The space goes in only when PrintMembers reports that it wrote something, so an
            // empty record prints "GetSigningAuthorityCertificateNotificationMessage { }".
            if (PrintMembers(builder)) builder.Append(' ');
            builder.Append("}");
            // For base output "A = 1" this returns
            // "GetSigningAuthorityCertificateNotificationMessage { A = 1 }".
            return builder.ToString();
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Delegates fully, because there are no members on this record to print.
        return base.PrintMembers(builder);
    }


    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public override int GetHashCode()
    {
        // Uses only base state for the hash, which keeps it in step with Equals, since both look
        // at the same data.
        return base.GetHashCode();
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    public bool Equals(GetSigningAuthorityCertificateNotificationMessage? other)
    {
        // A same-instance check returns true early; any other pair, including a null other, is
        // left to the base comparison.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    //--------------------------------------------------------------
    // Disabled Members
    //--------------------------------------------------------------
    private GetSigningAuthorityCertificateNotificationMessage(GetSigningAuthorityCertificateNotificationMessage original) : base(original)
    {
    }
    // ReSharper restore RedundantNameQualifier
    // ReSharper restore RedundantVerbatimPrefix
    // ReSharper restore StringLiteralTypo
    // ReSharper restore IdentifierTypo
}   


/// <summary>
///  JSON readers for the get signing authority certificate notification.
/// </summary>
public static class GetSigningAuthorityCertificateNotificationMessageJsonSerializer
{

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage GetGetSigningAuthorityCertificateNotificationMessage(this JsonElement element)
    {
        // Static wrapper over the internal JSON constructor so that the helpers below can pass it
        // as a converter delegate.
        return new GetSigningAuthorityCertificateNotificationMessage(element);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage GetGetSigningAuthorityCertificateNotificationMessage(this JsonElement element, string propertyName)
    {
        // Finds the object under propertyName and converts it with the single-element reader
        // above.
        return element.GetObject(propertyName, GetGetSigningAuthorityCertificateNotificationMessage);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage? TryGetGetSigningAuthorityCertificateNotificationMessage(this JsonElement element, string propertyName)
    {
        // Like the required form, but the nullable return type lets null come back to the caller.
        return element.TryGetObject(propertyName, GetGetSigningAuthorityCertificateNotificationMessage);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateNotificationMessage>? GetGetSigningAuthorityCertificateNotificationMessageArray(this JsonElement element)
    {
        // Reads this element itself as an array, converting each item with the single-element
        // reader.
        return element.GetObjectArray(GetGetSigningAuthorityCertificateNotificationMessage);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateNotificationMessage>? GetGetSigningAuthorityCertificateNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Finds the array under propertyName before converting its items.
        return element.GetObjectArray(propertyName, GetGetSigningAuthorityCertificateNotificationMessage);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateNotificationMessage>? TryGetGetSigningAuthorityCertificateNotificationMessageArray(this JsonElement element, string propertyName)
    {
        // Try form of the property array reader, with a nullable list as its return.
        return element.TryGetObjectArray(propertyName, GetGetSigningAuthorityCertificateNotificationMessage);
    }

}

/// <summary>
///  XML readers for the get signing authority certificate notification.
/// </summary>
public static class GetSigningAuthorityCertificateNotificationMessageXmlSerializer
{

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage GetGetSigningAuthorityCertificateNotificationMessageFromElement(this XmlElement xmlElement, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // With no prefix given, "ns" is used. With no manager given, one is built that maps "ns"
        // to the urn:ieee:std:2030.5:ns namespace, as the request reader does.
        return new GetSigningAuthorityCertificateNotificationMessage(xmlElement,
            defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"));
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage GetGetSigningAuthorityCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Resolves the default prefix and manager here too, then looks up the child under
        // propertyName and builds it with the element reader above.
        return xmlElement.GetObjectFromElement<GetSigningAuthorityCertificateNotificationMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"),  GetGetSigningAuthorityCertificateNotificationMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetSigningAuthorityCertificateNotificationMessage? TryGetGetSigningAuthorityCertificateNotificationMessageFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Try form of the property reader; its nullable return lets null come back.
        return xmlElement.TryGetObjectFromElement<GetSigningAuthorityCertificateNotificationMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"),  GetGetSigningAuthorityCertificateNotificationMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateNotificationMessage> GetGetSigningAuthorityCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Reads each item of the array under propertyName with the element reader; unlike the JSON
        // array readers its return type is not nullable.
        return xmlElement.GetObjectArrayFromElement<GetSigningAuthorityCertificateNotificationMessage>(propertyName,defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateNotificationMessageFromElement);
    }

    ///<inheritdoc cref="IGetSigningAuthorityCertificateNotificationMessage"/>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetSigningAuthorityCertificateNotificationMessage>? TryGetGetSigningAuthorityCertificateNotificationMessageArrayFromElement(this XmlElement xmlElement, string propertyName, [AllowNull] string defaultPrefix = default, [AllowNull] XmlNamespaceManager nsmgr = default)
    {
        // Try form of the array reader, returning a nullable list; the defaults for prefix and
        // manager match the other helpers.
        return xmlElement.TryGetObjectArrayFromElement<GetSigningAuthorityCertificateNotificationMessage>(propertyName, defaultPrefix ?? @"ns", nsmgr ?? xmlElement.DefaultNamespaceManager(@"ns", @"urn:ieee:std:2030.5:ns"), GetGetSigningAuthorityCertificateNotificationMessageFromElement);
    }

}
