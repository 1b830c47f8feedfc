/*
 * A sealed request record that carries an ITimeSeriesRequest, with the shared fields and their
 * serialization left to the RequestMessage base. Its JSON and XML constructors read the inner
 * request from the "request" property and let the base read the rest of the same input. It writes
 * itself as a TimeSeriesRequestMessage element, reports a fixed "_t" tag, and turns a response
 * into a TimeSeriesNotificationMessage.
 */
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Text;
using Torrinix.Messaging;

namespace Torrinix.Actors.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TimeSeriesRequestMessage")]
[global::System.CodeDom.Compiler.GeneratedCode("Torrinix.SourceGeneration", "8.1.164.0")]
public sealed record TimeSeriesRequestMessage : RequestMessage<ITimeSeriesRequest>, ITimeSeriesRequestMessage
{
	/// <summary>
	/// Returning this exact type makes record equality treat a TimeSeriesRequestMessage as unequal
	/// to any other record type, even one with matching fields.
	/// </summary>
	protected override global::System.Type? EqualityContract => typeof(TimeSeriesRequestMessage);

    /// <inheritdoc cref="TimeSeriesRequestMessage(IMessage, global::System.Guid, ITimeSeriesRequest?, RequestSource?)"/>
    public TimeSeriesRequestMessage(IMessage correlation, global::System.Guid actorId, ITimeSeriesRequest? request = default, RequestSource? source = default) : base(correlation, actorId, request, source) { }

    /// <summary>
    /// If the "request" property decodes to a non-null object that is not an ITimeSeriesRequest,
    /// the cast throws InvalidCastException.
    /// </summary>
    internal TimeSeriesRequestMessage(global::System.Text.Json.JsonElement json) : base((ITimeSeriesRequest)TimeSeriesRequestJsonSerializer.GetTimeSeriesRequest(json, "request"), json) { }

	/// <summary>
	/// The inner request is read with an empty prefix, while the base gets the caller's
	/// defaultPrefix. The "!" only silences the compiler and does nothing at run time.
	/// </summary>
	internal TimeSeriesRequestMessage(global::System.Xml.XmlElement xmlElement, string? defaultPrefix, global::System.Xml.XmlNamespaceManager nsmgr) : base((ITimeSeriesRequest)TimeSeriesRequestXmlSerializer.GetTimeSeriesRequestFromElement(xmlElement, "request", "", nsmgr!), xmlElement, defaultPrefix, nsmgr) { }


	/// <inheritdoc cref="N:object"/>
	public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	/// <inheritdoc cref="N:object"/>
	public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
	{
		// Attributes must follow the start element and come before any child element, because
		// XmlWriter rejects attributes once content has been written.
		await writer.WriteStartElementAsync(null, "TimeSeriesRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <summary>Emitted in JSON as "_t". Emitted in XML as element "_t".</summary>
	[JsonPropertyName("_t")]
	[XmlElement("_t")]
	// This type uses a constant TypeDiscriminator property to enable polymorphic serialization.
	public override string Type => "Actors/Requests/TimeSeries";

	/// <inheritdoc cref="N:object"/>
	protected internal override NotificationMessage ToNotification(IResponseMessage response, global::System.Guid targetActorId) =>
		new TimeSeriesNotificationMessage(request: (ITimeSeriesRequestMessage)this, response: response, targetActorId: targetActorId);

	/// <inheritdoc cref="N:object"/>
	public override global::System.String ToString()
	{
		var builder = new global::System.Text.StringBuilder();
		builder.Append(nameof(TimeSeriesRequestMessage));
		builder.Append(" { ");
		// When members were printed, this gives "TimeSeriesRequestMessage { ... }", and with none
		// it gives "TimeSeriesRequestMessage { }".
		if (PrintMembers(builder))
		    builder.Append(' ');
		builder.Append('}');
		return builder.ToString();
	}

	/// <inheritdoc cref="N:object"/>
	protected override bool PrintMembers(global::System.Text.StringBuilder builder)
	{
		return base.PrintMembers(builder);
	}

	/// <inheritdoc cref="N:object"/>
	public override int GetHashCode()
	{
	    return base.GetHashCode();
	}

	/// <inheritdoc cref="N:object"/>
	public bool Equals(TimeSeriesRequestMessage other) =>
	    ReferenceEquals(this, other) || base.Equals((RequestMessage<ITimeSeriesRequest>)other);

	/// <summary>Copy constructor for derived records.</summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Torrinix.SourceGeneration", "8.1.164.0")]
	private TimeSeriesRequestMessage(TimeSeriesRequestMessage original) : base(original) { }
}
