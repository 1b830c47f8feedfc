using Torrinix.Messaging;
using Torrinix.Text.Json;
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Torrinix.Principals.Users.Requests;

/// <summary>
/// UpdateUserSelmelixProfileNotificationMessage
/// </summary>
[XmlType(TypeName = "UpdateUserSelmelixProfileNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record UpdateUserSelmelixProfileNotificationMessage : NotificationMessage, System.IEquatable<UpdateUserSelmelixProfileNotificationMessage>
{
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileNotificationMessage" /> class.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <param name="response">The response.</param>
    /// <param name="targetActorId">The notification target.</param>
    public UpdateUserSelmelixProfileNotificationMessage(IUpdateUserSelmelixProfileRequestMessage request, IResponseMessage response, global::System.Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileNotificationMessage" /> class.
    /// </summary>
    /// <param name="json">The json element.</param>
    internal UpdateUserSelmelixProfileNotificationMessage(global::System.Text.Json.JsonElement json) : base(json)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateUserSelmelixProfileNotificationMessage" /> class.
    /// </summary>
    /// <param name="xmlElement">The XML element.</param>
    /// <param name="defaultPrefix">The XML namespace prefix.</param>
    /// <param name="nsmgr">The XML Namespace Manager.</param>
    internal UpdateUserSelmelixProfileNotificationMessage(global::System.Xml.XmlElement xmlElement, global::System.String defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <inheritdoc />
    public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
    {
        // No fields are added beyond the base notification, so the JSON output is exactly what the
        // base class writes.
        base.ToJson(writer);
    }

    /// <inheritdoc />
    public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(XmlWriter writer)
    {
        // Writing with a null prefix in the urn:ieee:std:2030.5:ns namespace lets the writer pick
        // the prefix. The element name must match the XmlType name so that reading it back maps to
        // this type.
        await writer.WriteStartElementAsync(null, "UpdateUserSelmelixProfileNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must be written while the start tag is open, which means before the base
        // elements are written.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <inheritdoc />
    [global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
    [global::System.Xml.Serialization.XmlElement("_rt")]
    public override string RequestType
    {
        // This value must equal the Type of UpdateUserSelmelixProfileRequestMessage. Consumers
        // match a notification to its request type through the "_rt" field.
        get => "Principals/Users/Requests/UpdateUserSelmelixProfile";
    }

    /// <inheritdoc />
    public override string ToString()
    {
        var sb = new StringBuilder();
        sb.Append("UpdateUserSelmelixProfileNotificationMessage");
        sb.Append(" { ");
        // A space is added before the closing brace only when the base printed any members.
        if (PrintMembers(sb))
        {
            sb.Append(' ');
        }
        sb.Append('}');
        return sb.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(global::System.Text.StringBuilder builder)
    {
        return base.PrintMembers(builder);
    }

    /// <inheritdoc/>
    public override global::System.Int32 GetHashCode()
    {
        // The hash code comes from the base because this record adds no state, which keeps it
        // consistent with Equals.
        return base.GetHashCode();
    }

    /// <inheritdoc />
    public bool Equals(UpdateUserSelmelixProfileNotificationMessage other)
    {
        // The same instance short-circuits to true. Any other comparison, including comparison
        // with null, is decided by base.Equals.
        return ReferenceEquals(this, other) || base.Equals(other);
    }

    /// <summary>
    /// This is the record copy constructor for with-expressions. All state is copied by the base.
    /// </summary>
    private UpdateUserSelmelixProfileNotificationMessage(UpdateUserSelmelixProfileNotificationMessage original) : base(original)
    {
    }
}

/// <summary>
/// Instance Serialization.
/// </summary>
public static class UpdateUserSelmelixProfileNotificationMessageJsonSerializer
{
    /// <summary>
    /// Get UpdateUserSelmelixProfileNotificationMessage from JSON root element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <returns>An UpdateUserSelmelixProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessage(this global::System.Text.Json.JsonElement element)
    {
        // Parsing is delegated entirely to the base JSON constructor, because this message adds no
        // properties of its own.
        return new global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage(element);
    }

    /// <summary>
    /// Get UpdateUserSelmelixProfileNotificationMessage from JSON element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <param name="propertyName">The name of the property value</param>
    /// <returns>An UpdateUserSelmelixProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage GetUpdateUserSelmelixProfileNotificationMessage(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.GetObject<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage>(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);
    }

    /// <summary>
    /// Try Get UpdateUserSelmelixProfileNotificationMessage from JSON element.
    /// </summary>
    /// <param name="element">The JSON element</param>
    /// <param name="propertyName">The name of the property value</param>
    /// <returns>An UpdateUserSelmelixProfileNotificationMessage.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage TryGetUpdateUserSelmelixProfileNotificationMessage(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.TryGetObject<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage>(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <returns>The UpdateUserSelmelixProfileNotificationMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArray(this global::System.Text.Json.JsonElement element)
    {
        return element.GetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage>(GetUpdateUserSelmelixProfileNotificationMessage);
    }

    /// <summary>
    /// Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <param name="propertyName">The array property name.</param>
    /// <returns>The UpdateUserSelmelixProfileNotificationMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage> GetUpdateUserSelmelixProfileNotificationMessageArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.GetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage>(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);
    }

    /// <summary>
    /// Try Element Array.
    /// </summary>
    /// <param name="element">The array element</param>
    /// <param name="propertyName">The array property name.</param>
    /// <returns>The UpdateUserSelmelixProfileNotificationMessage array.</returns>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static global::System.Collections.Generic.IReadOnlyList<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage> TryGetUpdateUserSelmelixProfileNotificationMessageArray(this global::System.Text.Json.JsonElement element, global::System.String propertyName)
    {
        return element.TryGetObjectArray<global::Torrinix.Principals.Users.Requests.UpdateUserSelmelixProfileNotificationMessage>(propertyName, GetUpdateUserSelmelixProfileNotificationMessage);
    }
}
