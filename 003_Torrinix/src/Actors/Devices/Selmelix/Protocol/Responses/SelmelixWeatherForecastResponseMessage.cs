/*
 * Wraps a weather-forecast reply as a request/response message that can come from a request and
 * its exception, from JSON or from XML, and can be written back to either format. The JSON and XML
 * constructors both read the payload under the child name "result" and hand the rest of the
 * element to the base message. The record adds no state of its own, so JSON output, printing,
 * hashing, equality and copying all defer to the base. The companion extension class turns
 * JsonElements into instances, and every overload routes through the single-element reader.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Responses;




#nullable enable


/// <summary>
/// The XML type name and namespace are the same ones ToXmlAsync writes for its outer element, so
/// reading and writing use one element identity.
/// </summary>
[XmlType(TypeName = "SelmelixWeatherForecastResponseMessage", Namespace = "urn:ieee:std:2030.5:ns")]
public sealed record SelmelixWeatherForecastResponseMessage : Torrinix.Messaging.ResponseMessage<ISelmelixWeatherForecastResponse>, ISelmelixWeatherForecastResponseMessage
{

    /// <summary>
    /// Private, so error responses are made only through ForException.
    /// </summary>
    private SelmelixWeatherForecastResponseMessage
	(
		IRequestMessage request, 
		RequestException error
    )
        : base(request, error)
    {
    }
	public static SelmelixWeatherForecastResponseMessage ForException(RequestMessage request, RequestException e) =>
        new SelmelixWeatherForecastResponseMessage(request, e);

    /// <summary>
    /// The payload is read from the "result" property with the Try reader, and the whole element
    /// also goes to the base constructor.
    /// </summary>
    internal SelmelixWeatherForecastResponseMessage(JsonElement json)
        : base(json.TryGetSelmelixWeatherForecastResponse("result"), json)
    {
    }
    
	/// <summary>
	/// The "result" child is looked up with an empty prefix, while the base constructor receives
	/// the caller's defaultPrefix and namespace manager.
	/// </summary>
	internal SelmelixWeatherForecastResponseMessage
	(
		XmlElement xmlElement,
		string defaultPrefix, 
		XmlNamespaceManager? nsmgr
	)
        : base(xmlElement.TryGetSelmelixWeatherForecastResponseFromElement("result", "", nsmgr), xmlElement, defaultPrefix, nsmgr)
	{
	}

    /// <inheritdoc/>
    public override void ToJson(Utf8JsonWriter writer)
    {
        // Calls only the base writer because this record has no members of its own to add.
        base.ToJson(writer);
    }
    
    /// <inheritdoc/>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
		await writer.WriteStartElementAsync(null, "SelmelixWeatherForecastResponseMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		// Attributes go first because an XmlWriter accepts attributes only before any child
		// content of the open element.
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		// Closes the element opened above, so the base writers' output sits inside it.
		await writer.WriteEndElementAsync().ConfigureAwait(false);
    }
    
	/// <summary>
	/// Type is a Discriminated Union that controls the JSON Sub-Typing
	/// </summary>
	/// <remarks>
	/// Items should always be returned as their lowest sub-type
	/// </remarks>
	[JsonPropertyName("_t")]
    [XmlElement("_t")]
	public override string Type => "Actors/Devices/Selmelix/Protocol/Responses/SelmelixWeatherForecast";
	

    /// <inheritdoc />
    public override string ToString()
    {
		var builder = new StringBuilder();
		builder.Append("SelmelixWeatherForecastResponseMessage");
		builder.Append(" { ");
		// The space is appended only when members were printed, giving
		// "SelmelixWeatherForecastResponseMessage { X = 1 }" or, with none,
		// "SelmelixWeatherForecastResponseMessage { }".
		if (PrintMembers(builder))
		{
			builder.Append(' ');
		}
		builder.Append('}');
		return builder.ToString();
    }
    
    /// <inheritdoc />
	protected override bool PrintMembers(StringBuilder builder)
	{
		// Adds no members, so the printed members are exactly the base record's.
		return base.PrintMembers(builder);
	}
    
    /// <inheritdoc />
    public override int GetHashCode()
	{
		// Uses the base hash to stay consistent with Equals, which also compares only base state.
		return base.GetHashCode();
	}

    /// <inheritdoc />
	public bool Equals(SelmelixWeatherForecastResponseMessage? other)
	{
		// Reference equality short-circuits, a null other gives false, and otherwise the base
		// comparison decides.
		return (object)this == other || ((object)other != null && base.Equals(other));
	}
	
	/// <summary>
	/// Copy constructor used by the record with-expression; there are no own fields to copy, so it
	/// only forwards to the base copy.
	/// </summary>
	private SelmelixWeatherForecastResponseMessage(SelmelixWeatherForecastResponseMessage original) : base(original)
	{
	}
}



/// <summary>
/// Every overload passes the single-element reader as the allocate callback, so any change to
/// parsing one element reaches each of them.
/// </summary>
public static class SelmelixWeatherForecastResponseMessageJsonSerializer
{
	/// <summary>
	/// Convert a <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage GetSelmelixWeatherForecastResponseMessage(this JsonElement element) =>
		new SelmelixWeatherForecastResponseMessage(element);

	/// <summary>
	/// Convert a child <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage GetSelmelixWeatherForecastResponseMessage(this JsonElement element, string propertyName) =>
		element.GetObject(propertyName, GetSelmelixWeatherForecastResponseMessage);
		
	/// <summary>
	/// Try convert a child <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static SelmelixWeatherForecastResponseMessage TryGetSelmelixWeatherForecastResponseMessage(this JsonElement element, string propertyName) =>
		element.TryGetObject<SelmelixWeatherForecastResponseMessage>(propertyName, GetSelmelixWeatherForecastResponseMessage);
	
	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixWeatherForecastResponseMessage> GetSelmelixWeatherForecastResponseMessageArray(this JsonElement element) =>
		element.GetObjectArray(GetSelmelixWeatherForecastResponseMessage);
	
	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixWeatherForecastResponseMessage> GetSelmelixWeatherForecastResponseMessageArray(this JsonElement element, string propertyName) =>
		element.GetObjectArray(propertyName, GetSelmelixWeatherForecastResponseMessage);

	/// <summary>
	/// Try convert all child <see cref="JsonElement"/> containing <see cref="SelmelixWeatherForecastResponseMessage"/> at <paramref name="propertyName"/>
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static IReadOnlyList<SelmelixWeatherForecastResponseMessage> TryGetSelmelixWeatherForecastResponseMessageArray(this JsonElement element, string propertyName) =>
		element.TryGetObjectArray(propertyName, GetSelmelixWeatherForecastResponseMessage);
}
