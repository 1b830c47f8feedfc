/*
 * Wraps a clean-data request and its response as a notification addressed to a target actor, and
 * carries it through JSON and XML. Every constructor forwards to NotificationMessage, so all state
 * lives in the base record. This type adds its XML element name, a fixed request-type string and
 * its own type for equality. ToXmlAsync writes the outer element and lets the base write
 * attributes, then child elements, inside it.
 */
using System.Text.Json;
using System.Text;
using System.Xml;

using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Xml.Serialization;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixControlCleanDataNotificationMessage")]
#region Constructors
public sealed record SelmelixControlCleanDataNotificationMessage : NotificationMessage
{
    /// <summary>
    /// Record equality compares EqualityContract, so this notification stays unequal to another
    /// NotificationMessage record that holds the same base values.
    /// </summary>
    protected override Type EqualityContract => typeof(SelmelixControlCleanDataNotificationMessage);

	/// <summary>
	/// Constructor Using Original
	/// </summary>
	/// <param name="original" />
	private SelmelixControlCleanDataNotificationMessage(SelmelixControlCleanDataNotificationMessage original)
		: base(original)
	{
	}

	/// <summary>
	/// Default Constructor
	/// </summary>
	public SelmelixControlCleanDataNotificationMessage(ISelmelixControlCleanDataRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId) { }

	/// <summary>
	/// Internal JSON Constructor
	/// </summary>
	internal SelmelixControlCleanDataNotificationMessage(JsonElement json) : base(json) { }

	/// <summary>
	/// Internal XML Constructor
	/// </summary>
	internal SelmelixControlCleanDataNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr) { }

	#endregion

	#region IGraphSerializable/IXmlSerialize Serialization

	public override void ToJson(Utf8JsonWriter writer) => base.ToJson(writer);

    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(
            prefix: null,
            localName: nameof(SelmelixControlCleanDataNotificationMessage),
            ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

        // XmlWriter accepts attributes only while the start tag is open, so this call must come
        // before WriteXmlElementsAsync; in the other order the attributes would be rejected.
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

        await WriteXmlElementsAsync(writer).ConfigureAwait(false);

        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    #endregion

    #region IGraphSerializable/IJsonSerialize Serialization

    /// <summary>
    /// Constant for every instance and written under "_rt" in both JSON and XML. It matches the
    /// "_t" value of SelmelixControlCleanDataRequestMessage.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/Devices/Selmelix/Protocol/Requests/SelmelixControlCleanData";
    #endregion

    #region System.Object

    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();

        builder.Append(nameof(SelmelixControlCleanDataNotificationMessage));
        builder.Append(" { ");
        // With no printed members the result is "SelmelixControlCleanDataNotificationMessage { }".
        // Otherwise a space goes after the members, before the closing brace.
        if (PrintMembers(builder))
            builder.Append(' ');
        builder.Append('}');

        return builder.ToString();
    }

    protected override bool PrintMembers(StringBuilder builder) => base.PrintMembers(builder);

    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Checks reference identity first to skip the comparison, then falls back to base record
    /// equality.
    /// </summary>
    public bool Equals(SelmelixControlCleanDataNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);

    #endregion
}
