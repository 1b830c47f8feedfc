/*
 * Wraps a devices-updated request message and its response into a notification for a target actor,
 * and rebuilds that notification from JSON or XML or writes it back out. The public constructor
 * takes the request message, reads its inner Request, and passes both to the NotificationMessage
 * base along with the response and the target actor id. The internal JSON and XML constructors
 * read the inner request from a "request" child and leave the remaining members to the base. The
 * two static classes at the end expose those internal constructors as extension methods on
 * JsonElement and XmlElement, for single objects, optional objects and lists. Equality, hashing
 * and printing defer to the base record.
 */
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Companies.Support.Requests;

/// <summary>
/// A SupportCompanyDevicesUpdatedRequest notification.
/// </summary>
[XmlType( "SupportCompanyDevicesUpdatedNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns" )]
public sealed record SupportCompanyDevicesUpdatedNotificationMessage : NotificationMessage<ISupportCompanyDevicesUpdatedRequest>, IEquatable<SupportCompanyDevicesUpdatedNotificationMessage>
{
    /// <summary>
    /// Record equality in the base compares EqualityContract, so returning this exact type stops an
    /// instance of any other derived type from comparing equal to this one.
    /// </summary>
    protected override Type EqualityContract => typeof(SupportCompanyDevicesUpdatedNotificationMessage);

    public SupportCompanyDevicesUpdatedNotificationMessage( 
        ISupportCompanyDevicesUpdatedRequestMessage @request,
        IResponseMessage response,
        System.Guid targetActorId
     )
        : base
     (
         @request,
         @request.Request,
         response, 
         targetActorId
     )
    {

    }

    /// <summary>
    /// The inner request comes from the "request" property of json, and the whole element is also
    /// passed so the base can read its own members from it.
    /// </summary>
    internal SupportCompanyDevicesUpdatedNotificationMessage( JsonElement json )
        : base
    (
        json.GetSupportCompanyDevicesUpdatedRequest( "request" ),
        json
    )
    {
    }

    /// <summary>
    /// The "request" child is looked up with an empty prefix, while the base gets the caller's
    /// defaultPrefix; both lookups share the same nsmgr.
    /// </summary>
    internal SupportCompanyDevicesUpdatedNotificationMessage( XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr )
     : base
    (
        xmlElement.GetSupportCompanyDevicesUpdatedRequestFromElement( "request", "", nsmgr ),
        xmlElement,
        defaultPrefix,
        nsmgr
    )
    {
    }

    /// <summary>
    /// Adds no JSON members of its own, so the output is exactly what the base writes.
    /// </summary>
    public override void ToJson( Utf8JsonWriter writer )
    {
        base.ToJson( writer );
    }

    /// <summary>
    /// Attributes are written before child elements because XmlWriter accepts attributes only
    /// directly after WriteStartElement; swapping the two calls would fail once an element has been
    /// written.
    /// </summary>
    public override async ValueTask ToXmlAsync( System.Xml.XmlWriter writer )
    {
        await writer.WriteStartElementAsync( null, "SupportCompanyDevicesUpdatedNotificationMessage", "urn:ieee:std:2030.5:ns" ).ConfigureAwait(false);
        await WriteXmlAttributesAsync( writer ).ConfigureAwait(false);
        await WriteXmlElementsAsync( writer ).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed path naming the request kind. It is emitted under the name "_rt" in both JSON and
    /// XML so a reader can tell which message type to build.
    /// </summary>
    [JsonPropertyName( "_rt" )]
    [XmlElement( "_rt" )]
    public override string RequestType => "Actors/Companies/Support/Requests/SupportCompanyDevicesUpdated";

    /// <summary>
    /// Follows the record ToString layout, with the space added only when PrintMembers reports
    /// output. With members this gives "SupportCompanyDevicesUpdatedNotificationMessage { X = 1 }";
    /// without members it gives "SupportCompanyDevicesUpdatedNotificationMessage { }".
    /// </summary>
    public override string ToString()
    {
        var builder = new System.Text.StringBuilder();
        builder.Append( "SupportCompanyDevicesUpdatedNotificationMessage" );
        builder.Append( " { " );
        if (PrintMembers( builder ))
            builder.Append( ' ' );
        builder.Append( '}' );
        return builder.ToString();
    }

    protected override bool PrintMembers( System.Text.StringBuilder builder )
    {
        return base.PrintMembers( builder );
    }

    public override int GetHashCode()
    {
        return base.GetHashCode();
    }

    /// <summary>
    /// The reference check returns early for the same instance; in every other case, including a
    /// null other, the base comparison decides.
    /// </summary>
    public bool Equals( SupportCompanyDevicesUpdatedNotificationMessage? other )
    {
        return ((object)this == other) || base.Equals( other );
    }

    /// <summary>
    /// Copy constructor used by with-expressions; it only chains to the base copy because this type
    /// declares no fields of its own.
    /// </summary>
    private SupportCompanyDevicesUpdatedNotificationMessage( SupportCompanyDevicesUpdatedNotificationMessage original )
        : base( original )
    {
    }
}

/// <summary>
/// Each method ends in the internal JSON constructor. The propertyName overloads hand that
/// constructor, as a delegate, to the shared GetObject, TryGetObject and GetObjectArray helpers,
/// and the Try forms return a nullable result.
/// </summary>
public static class SupportCompanyDevicesUpdatedNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage GetSupportCompanyDevicesUpdatedNotificationMessage( this JsonElement element )
        => new SupportCompanyDevicesUpdatedNotificationMessage( element );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage GetSupportCompanyDevicesUpdatedNotificationMessage( this JsonElement element, string propertyName )
        => element.GetObject( propertyName, GetSupportCompanyDevicesUpdatedNotificationMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage? TryGetSupportCompanyDevicesUpdatedNotificationMessage( this JsonElement element, string propertyName )
        => element.TryGetObject( propertyName, GetSupportCompanyDevicesUpdatedNotificationMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedNotificationMessage> GetSupportCompanyDevicesUpdatedNotificationMessageArray( this JsonElement element )
        => element.GetObjectArray( GetSupportCompanyDevicesUpdatedNotificationMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedNotificationMessage> GetSupportCompanyDevicesUpdatedNotificationMessageArray( this JsonElement element, string propertyName )
        => element.GetObjectArray( propertyName, GetSupportCompanyDevicesUpdatedNotificationMessage );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedNotificationMessage>? TryGetSupportCompanyDevicesUpdatedNotificationMessageArray( this JsonElement element, string propertyName )
        => element.TryGetObjectArray( propertyName, GetSupportCompanyDevicesUpdatedNotificationMessage );
}

/// <summary>
/// In every method here, a null defaultPrefix becomes "ns" and a null nsmgr becomes the element's
/// DefaultNamespaceManager(), so callers may omit both. The null! defaults only silence nullable
/// warnings for those optional parameters.
/// </summary>
public static class SupportCompanyDevicesUpdatedNotificationMessageXmlSerializer
{

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage GetSupportCompanyDevicesUpdatedNotificationMessageFromElement( this XmlElement xmlElement, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => new SupportCompanyDevicesUpdatedNotificationMessage( xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager() );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage GetSupportCompanyDevicesUpdatedNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.GetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedNotificationMessageFromElement );

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static SupportCompanyDevicesUpdatedNotificationMessage? TryGetSupportCompanyDevicesUpdatedNotificationMessageFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.TryGetObjectFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedNotificationMessageFromElement );

    /// <summary>
    /// The trailing ! declares the helper's list result non-null for this non-Try form.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedNotificationMessage> GetSupportCompanyDevicesUpdatedNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.GetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedNotificationMessageFromElement )!;

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<SupportCompanyDevicesUpdatedNotificationMessage>? TryGetSupportCompanyDevicesUpdatedNotificationMessageArrayFromElement( this XmlElement xmlElement, string propertyName, string defaultPrefix = null!, System.Xml.XmlNamespaceManager nsmgr = null! )
        => xmlElement.TryGetObjectArrayFromElement( propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetSupportCompanyDevicesUpdatedNotificationMessageFromElement );

}
