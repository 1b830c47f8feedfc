/*
 * Defines the notification returned for an add-support-company request: a record that adds no
 * state of its own to NotificationMessage and fixes only its request type, XML element name and
 * type identity. Construction, JSON and XML reading and writing, equality and hashing all defer to
 * the base, so any field change belongs in NotificationMessage. The two static classes are parsing
 * entry points, and every overload ends in the JsonElement or XmlElement constructor.
 */
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;
using Torrinix.Actors.Applications.TorrinixApplications.Edges;
using Torrinix.Graph;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Applications.TorrinixApplications.Requests;

/// <summary>
/// Result of the <see cref="AddSupportCompanyRequestMessage"/> request.
/// </summary>
[XmlType(TypeName = "AddSupportCompanyNotificationMessage",Namespace="urn:ieee:std:2030.5:ns")]
public sealed record AddSupportCompanyNotificationMessage: NotificationMessage, IEquatable<AddSupportCompanyNotificationMessage>
{
    /// <summary>
    /// Keeps this notification unequal to any other NotificationMessage subtype that holds the same
    /// request, response and target data, since the type is all that separates them.
    /// </summary>
    protected override System.Type EqualityContract => typeof(AddSupportCompanyNotificationMessage);

    /// <summary>
    /// Because the request parameter is typed to the add-support-company request interface, the
    /// compiler rejects pairing this notification with another kind of request.
    /// </summary>
    public AddSupportCompanyNotificationMessage(IAddSupportCompanyRequestMessage request, IResponseMessage response, System.Guid targetActorId)
      :base(request,response,targetActorId)
    {
    }

    /// <summary>
    /// The body is empty because every field read from JSON belongs to the base.
    /// </summary>
    internal AddSupportCompanyNotificationMessage(System.Text.Json.JsonElement json) : base(json) { }

    internal AddSupportCompanyNotificationMessage(System.Xml.XmlElement xmlElement, string defaultPrefix, System.Xml.XmlNamespaceManager nsmgr)
     : base(xmlElement,defaultPrefix,nsmgr)
    {
    }

    /// <summary>
    /// Writes nothing beyond the base output, because the record has no fields of its own.
    /// </summary>
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
       base.ToJson(writer);
    }

   public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        // The element name is the only XML output specific to this type; attributes and children
        // come from the base, with attributes first as XmlWriter requires.
        await writer.WriteStartElementAsync(null, "AddSupportCompanyNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// A fixed request-type path, mapped to _rt by the JSON and XML serialization attributes; it is
    /// computed rather than stored, so no reader sets it.
    /// </summary>
    [JsonPropertyName("_rt")]
    [System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType => "Actors/Applications/TorrinixApplications/Requests/AddSupportCompany";


    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("AddSupportCompanyNotificationMessage");
        builder.Append(" { ");
        // The base PrintMembers decides whether the trailing space is added; when it prints
        // nothing, the output is AddSupportCompanyNotificationMessage { }.
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    protected override bool PrintMembers(System.Text.StringBuilder builder)
    {
        // There are no members to add, so the base result is returned unchanged and the ToString
        // spacing rule holds.
        return base.PrintMembers(builder);
    }
    public override int GetHashCode()
    {
        // Returning the base hash stays consistent with Equals, which also compares only base
        // state.
        return base.GetHashCode();
    }
    public bool Equals(AddSupportCompanyNotificationMessage? other)
    {
        // Reference identity short-circuits; otherwise the answer is the base comparison alone,
        // since there are no local fields.
        return ReferenceEquals(this, other) || base.Equals((NotificationMessage?)other);
    }
    /// <summary>
    /// Copy constructor behind with expressions; the base copies all state.
    /// </summary>
    private AddSupportCompanyNotificationMessage(AddSupportCompanyNotificationMessage original) : base(original) { }
}



/// <summary>
/// JSON entry points; the overload without a property name builds directly, and the others hand it
/// to the shared helpers as the per-object parser.
/// </summary>
public static class AddSupportCompanyNotificationMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage GetAddSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element)
      =>  new AddSupportCompanyNotificationMessage(element);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage GetAddSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
      =>    element.GetObject(propertyName, GetAddSupportCompanyNotificationMessage);

    /// <summary>
    /// The Try forms differ from the Get forms only in which shared helper they call; the parser is
    /// the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage TryGetAddSupportCompanyNotificationMessage(this System.Text.Json.JsonElement element, string propertyName)
      =>     element.TryGetObject(propertyName, GetAddSupportCompanyNotificationMessage);

    /// <summary>
    /// This array form reads from the element itself rather than from a named property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyNotificationMessage> GetAddSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element)
      =>  element.GetObjectArray(GetAddSupportCompanyNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyNotificationMessage> GetAddSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
      =>  element.GetObjectArray(propertyName, GetAddSupportCompanyNotificationMessage);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyNotificationMessage> TryGetAddSupportCompanyNotificationMessageArray(this System.Text.Json.JsonElement element, string propertyName)
      =>  element.TryGetObjectArray(propertyName, GetAddSupportCompanyNotificationMessage);
}




/// <summary>
/// XML entry points that mirror the JSON ones; a null prefix becomes ns, and a null manager is
/// built for ns and the element's namespace URI, so both fallbacks name the same prefix.
/// </summary>
public static class AddSupportCompanyNotificationMessageXmlSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage GetAddSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>  new AddSupportCompanyNotificationMessage(xmlElement,defaultPrefix ?? "ns",nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

    /// <summary>
    /// Each fallback is applied on its own: a manager supplied by the caller is paired with ns
    /// unless a prefix is also given.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage GetAddSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>    xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static AddSupportCompanyNotificationMessage TryGetAddSupportCompanyNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
      =>     xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyNotificationMessage> GetAddSupportCompanyNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
              => xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyNotificationMessageFromElement);

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<AddSupportCompanyNotificationMessage> TryGetAddSupportCompanyNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = null, System.Xml.XmlNamespaceManager? nsmgr = null)
             => xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetAddSupportCompanyNotificationMessageFromElement);
}
