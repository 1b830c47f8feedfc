/*
 * A notification record that pairs a Selmelix get-transactions request with its response and the
 * target actor id; the request message's ToNotification creates it. It can also be rebuilt from
 * JSON or XML through the base constructors. It writes itself back by delegating JSON to the base,
 * and by wrapping the base XML attribute and element writers in its own element. Equality, hashing
 * and printing all defer to NotificationMessage, while EqualityContract ties them to this exact
 * type.
 */
using Torrinix.Messaging;
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace

namespace Torrinix.Actors.Devices.Selmelix.Requests;

[XmlType(TypeName = "SelmelixGetTransactionsNotificationMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixGetTransactionsNotificationMessage : NotificationMessage
{
    #region properties
    /// <summary>
    /// Returning this exact type makes record equality reject instances of any other
    /// NotificationMessage subtype, even when their base values are equal.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixGetTransactionsNotificationMessage);
    #endregion properties

    #region constructors
    public SelmelixGetTransactionsNotificationMessage(ISelmelixGetTransactionsRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }

    internal SelmelixGetTransactionsNotificationMessage(JsonElement json) : base(json)
    {
    }

    internal SelmelixGetTransactionsNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }
    #endregion constructors

    #region methods
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        // The element name and namespace match the XmlType attribute above; passing a null prefix
        // leaves the choice of prefix to the writer.
        await writer.WriteStartElementAsync(null, "SelmelixGetTransactionsNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        // Attributes must go out before child elements, because an XmlWriter only accepts
        // attributes right after the start tag.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    #endregion methods

    #region properties
    /// <summary>
    /// This is the same string as SelmelixGetTransactionsRequestMessage.Type.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Requests/SelmelixGetTransactions";
    #endregion properties

    #region methods
    /// <summary>
    /// Prints "SelmelixGetTransactionsNotificationMessage { ... }", adding a trailing space only when
    /// PrintMembers wrote something.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append("SelmelixGetTransactionsNotificationMessage");
        builder.Append(" { ");
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');
        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">The other.</param>
    /// <returns><c>true</c> if [is equal to] [the specified other]; otherwise, <c>false</c>.</returns>
    public bool Equals(SelmelixGetTransactionsNotificationMessage? other) => ReferenceEquals(this, other) || base.Equals(other);

    /// <summary>
    /// This copy constructor serves record with-expressions; base(original) copies the inherited
    /// state, since this record declares no fields of its own.
    /// </summary>
    private SelmelixGetTransactionsNotificationMessage(SelmelixGetTransactionsNotificationMessage original) : base(original)
    {
    }
    #endregion methods
}
