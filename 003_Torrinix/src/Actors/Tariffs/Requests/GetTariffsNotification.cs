/*
 * Represents the notification produced from a GetTariffs request message and its response, which
 * GetTariffsRequestMessage.ToNotification builds for a target actor id. It can also be rebuilt
 * from JSON or XML, and the base NotificationMessage reads and writes all of its fields. Equality,
 * hashing and printing add no members of their own, so two notifications compare by base state and
 * by this exact type. The static class at the end exposes the JSON constructor as JsonElement
 * extension methods.
 */
using System;
using System.Collections.Generic;
using Torrinix.Graph;

using Torrinix.Messaging;

using Torrinix.Text.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

namespace Torrinix.Actors.Tariffs.Requests;
[XmlType(TypeName="GetTariffsNotificationMessage",Namespace="urn:ieee:std:2030.5:ns")]
public sealed record GetTariffsNotificationMessage: NotificationMessage
{
    /// <summary>
    /// Record equality compares EqualityContract first, so a NotificationMessage of another runtime
    /// type never equals this one even with identical base fields.
    /// </summary>
    protected override Type EqualityContract { get; } = typeof(GetTariffsNotificationMessage);

    public GetTariffsNotificationMessage(IGetTariffsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {

    }
    /// <summary>
    /// Reached through GetGetTariffsNotificationMessage; the base constructor reads every field
    /// from the element.
    /// </summary>
    internal GetTariffsNotificationMessage(JsonElement json)
        : base(json)
    {
    }
    /// <summary>
    /// The base matches child elements using defaultPrefix resolved through nsmgr, so a prefix
    /// missing from the manager changes which elements are found.
    /// </summary>
    internal GetTariffsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    public override void ToJson(System.Text.Json.Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }
    public override async System.Threading.Tasks.ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
    {
        
        // A null prefix lets the writer choose or reuse the prefix bound to this namespace; the
        // name and namespace match the XmlType attribute above.
        await writer.WriteStartElementAsync(null, "GetTariffsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written before any child element, because XmlWriter cannot add
        // attributes to an element after its content has started.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
        
    }
    /// <summary>
    /// Same path string as the request's Type, so a notification can be paired with the request
    /// kind it came from.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType { get; } = "Actors/Tariffs/Requests/GetTariffs";

    /// <summary>
    /// Prints the notification.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append(nameof( GetTariffsNotificationMessage )).Append(" { ");
        // PrintMembers returns true only when it appended members, giving
        // "GetTariffsNotificationMessage { A = 1 }" or, with none, "GetTariffsNotificationMessage
        // { }".
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }
    /// <summary>
    /// Internals of a primary constructor record
    /// </summary>
    protected override bool PrintMembers(StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }
    public override int GetHashCode()
    {
        return base.GetHashCode();
    }
    public bool Equals (GetTariffsNotificationMessage? other)
    {
        // The reference check returns early for the same instance; otherwise the base compares
        // EqualityContract and base members.
        return (object)this == other || base.Equals(other);
    }
    /// <summary>
    /// Copy constructor that record "with" expressions use; the base copies all state.
    /// </summary>
    private GetTariffsNotificationMessage(GetTariffsNotificationMessage original)
        : base(original)
    {
    }
}
public static class GetTariffsNotificationMessageJsonSerializer
{
    /// <summary>
    /// This is the canonical method called to convert a <see cref="JsonElement"/> into a
    /// <see cref="GetTariffsNotificationMessage"/>.  Please do not duplicate
    /// this method.
    /// 
    /// This method is marked with <see cref="MethodImplOptions.AggressiveInlining"/> to ensure
    /// that it is inlined into the caller.  Please do
    /// not remove the <see cref="MethodImplOptions.AggressiveInlining"/> attribute. We want
    /// all of these methods to be inlined to keep boundary objects as light weight as possible.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage GetGetTariffsNotificationMessage(this JsonElement element)
    {
        return new GetTariffsNotificationMessage(element);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage GetGetTariffsNotificationMessage(this JsonElement element, string propertyName)
    {
        // Reads the named property and converts its value with the single-argument overload above.
        return element.GetObject(propertyName, GetGetTariffsNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static GetTariffsNotificationMessage TryGetGetTariffsNotificationMessage(this JsonElement element, string propertyName)
    {
        return element.TryGetObject(propertyName, GetGetTariffsNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsNotificationMessage> GetGetTariffsNotificationMessageArray(this JsonElement element)
    {
        return element.GetObjectArray(GetGetTariffsNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsNotificationMessage> GetGetTariffsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.GetObjectArray(propertyName, GetGetTariffsNotificationMessage);
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static IReadOnlyList<GetTariffsNotificationMessage> TryGetGetTariffsNotificationMessageArray(this JsonElement element, string propertyName)
    {
        return element.TryGetObjectArray(propertyName, GetGetTariffsNotificationMessage);
    }
}
