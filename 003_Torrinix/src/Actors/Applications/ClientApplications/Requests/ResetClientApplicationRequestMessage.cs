/*
 * Defines a request record addressed to one actor by id, plus JSON readers for it. The record
 * keeps no state beyond GrainRequestMessage, so JSON output, printing, hashing and equality defer
 * to the base, while XML output wraps the base content in the record's own element. ToNotification
 * pairs the request with a response to produce a ResetClientApplicationNotificationMessage aimed
 * at a target actor. The reader class builds instances through the internal JSON constructor,
 * either directly or by handing the single-element reader to shared helpers.
 */
using Torrinix.Actors.Requests;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Actors.Applications.ClientApplications.Requests;


/// <summary>
/// The XmlType name and namespace match the element that ToXmlAsync writes by hand.
/// </summary>
[XmlType("ResetClientApplicationRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record ResetClientApplicationRequestMessage : GrainRequestMessage, IResetClientApplicationRequestMessage, IEquatable<ResetClientApplicationRequestMessage>
{
    /// <summary>
    /// Reports this record type for the records' synthesized equality, which keeps instances of
    /// different record types apart.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetClientApplicationRequestMessage);

    /// <summary>
    /// The correlation message, actor id and optional source are passed unchanged to
    /// GrainRequestMessage; source is null when omitted.
    /// </summary>
    public ResetClientApplicationRequestMessage(IMessage correlation, Guid actorId, RequestSource? source = null) : base(correlation, actorId, source)
    { }
    /// <summary>
    /// Used by the JSON readers below; parsing is left to the base because this record declares no
    /// fields.
    /// </summary>
    internal ResetClientApplicationRequestMessage(JsonElement json) : base(json)
    { }
    internal ResetClientApplicationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    { }
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    /// <summary>
    /// Attributes must precede child content on an XmlWriter, so these four steps must stay in this
    /// order.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // No prefix
        await writer.WriteStartElementAsync(null, "ResetClientApplicationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Fixed type string serialized as _t in JSON and XML; it is the same for every instance.
    /// </summary>
    [JsonPropertyName("_t")]
    [XmlElement("_t")]
    public override string Type => "Actors/Applications/ClientApplications/Requests/ResetClientApplication";
    /// <summary>
    /// Builds the matching notification, passing this request along with the response and target
    /// actor id.
    /// </summary>
    protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
    {
        return new ResetClientApplicationNotificationMessage(this, response, targetActorId);
    }
    /// <summary>
    /// With no printed members the result is ResetClientApplicationRequestMessage { }; otherwise
    /// the members sit between the braces, followed by a space.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("ResetClientApplicationRequestMessage" + " { ");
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
    /// <summary>
    /// Hashes only base state, which matches Equals, so equal instances get equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    /// <summary>
    /// The cast selects the GrainRequestMessage overload, so the comparison runs in the base
    /// instead of recursing here.
    /// </summary>
    public bool Equals(ResetClientApplicationRequestMessage? other)
    {
        return ReferenceEquals(this, other) || base.Equals((GrainRequestMessage?)other);
    }
    /// <summary>
    /// Private copy constructor used by with expressions through the record's clone.
    /// </summary>
    ResetClientApplicationRequestMessage(ResetClientApplicationRequestMessage original) : base(original)
    { }
}


public static class ResetClientApplicationRequestMessageJsonSerializer
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetClientApplicationRequestMessage GetResetClientApplicationRequestMessage(this JsonElement element)
    {
        return new ResetClientApplicationRequestMessage(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetClientApplicationRequestMessage GetResetClientApplicationRequestMessage(this JsonElement element, string propertyName)
    {
        // GetObject finds the named property; each value is then built by the single-element
        // reader passed as a method group.
        return element.GetObject(propertyName, GetResetClientApplicationRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static ResetClientApplicationRequestMessage? TryGetResetClientApplicationRequestMessage(this JsonElement element, string propertyName)
    {
        // The return is nullable, so callers must handle null.
        return element.TryGetObject(propertyName, GetResetClientApplicationRequestMessage);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetClientApplicationRequestMessage> GetResetClientApplicationRequestMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetResetClientApplicationRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetClientApplicationRequestMessage> GetResetClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetResetClientApplicationRequestMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<ResetClientApplicationRequestMessage>? TryGetResetClientApplicationRequestMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetResetClientApplicationRequestMessage);
    }

}
