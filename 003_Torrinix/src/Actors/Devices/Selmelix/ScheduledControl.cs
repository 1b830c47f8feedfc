using System;
using System.Buffers;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Devices.Selmelix;
/// <remarks>
/// Defines the attributes for a <c>Torrinix.Actors.Devices.Selmelix.ScheduledControl</c>
/// </remarks>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ScheduledControl")]
public sealed record ScheduledControl
:
	IScheduledControl,
	Torrinix.Graph.IGraphSerializable,
	Torrinix.Graph.IXmlSerialize,
	Torrinix.Graph.IJsonSerialize
	{
	/// <remarks>
	/// Constructs a new instance of the <see cref="ScheduledControl"/> type.
	/// </remarks>
	public  ScheduledControl(Controls.IControl control, System.DateTimeOffset start, System.DateTimeOffset? end = null)
	{
		// End may be null, which the writers omit, while Start is always present.
		Control = control;
		End = end;
		Start = start;
	}
	
	/// <remarks>
	/// Internal constructor used to deserialize json content of type Torrinix.Actors.Devices.Selmelix.ScheduledControl
	/// </remarks>
	internal  ScheduledControl(JsonElement json)
	{		Control = Controls.ControlJsonSerializer.GetControl(json, "control");
		// End is optional, so a missing "end" property becomes null; "start" is read with the
		// required getter.
		End = json.TryGetDateTimeOffset("end");
		Start = json.GetDateTimeOffset("start");
	}
	
	/// <remarks>
	/// Internal constructor used to deserialize xml element content of type Torrinix.Actors.Devices.Selmelix.ScheduledControl
	/// </remarks>
	internal  ScheduledControl(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
	{		Control = Controls.ControlXmlSerializer.GetControlFromElement(xmlElement, "control", defaultPrefix, nsmgr);
		// The control element above is looked up with the caller's prefix, as are end and
		// start.
		End = xmlElement.TryGetDateTimeOffsetFromElement("end", defaultPrefix, nsmgr);
		Start = xmlElement.GetDateTimeOffsetFromElement("start", defaultPrefix, nsmgr);
	}

	/// <remarks>Serializes the instance into json format using the provided <see cref="Utf8JsonWriter"/></remarks>
	#nullable enable
	public void ToJson(Utf8JsonWriter writer)
	{
		// Control is written as a nested object and is read back through ControlJsonSerializer.
		writer.WriteObject("control", Control);
		writer.SafeWriteDateTimeOffset("end", End);
		writer.WriteDateTimeOffset("start", Start);
	}
	#nullable restore
	#nullable enable
	/// <remarks>Serializes the instance into xml format using the provided <see cref="XmlWriter"/></remarks>
	public async ValueTask ToXmlAsync(XmlWriter writer)
	{
		// The root is named and namespaced to match the XmlType attribute on this record.
		await writer.WriteStartElementAsync(null, "ScheduledControl", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
		await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
		await WriteXmlElementsAsync(writer).ConfigureAwait(false);
		await writer.WriteEndElementAsync().ConfigureAwait(false);
	}

	/// <remarks>Serializes the xml attributes of the instance</remarks>
	public async ValueTask WriteXmlAttributesAsync(XmlWriter writer)
	{
	}

	/// <remarks>Serializes the xml elements of the instance</remarks>
	public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
	{
		// Child order is control, end, start; readers locate children by name, so the order does
		// not affect reading back.
		await writer.WriteObjectToElementAsync<Controls.IControl>("control", null, null, Control).ConfigureAwait(false);
		await writer.SafeWriteDateTimeOffsetToElementAsync("end", null, null, End).ConfigureAwait(false);
		await writer.WriteDateTimeOffsetToElementAsync("start", null, null, Start).ConfigureAwait(false);
	}
	#nullable restore

	/// <summary>
	/// Control is the interface type; the concrete type comes from ControlJsonSerializer or
	/// ControlXmlSerializer.
	/// </summary>
	[XmlElement("control")]
	[JsonPropertyName("control")]
	public Torrinix.Actors.Devices.Selmelix.Controls.IControl Control { get; init; }

	[XmlElement("end")]
	[JsonPropertyName("end")]
	public System.DateTimeOffset? End { get; init; } = default;

	[XmlElement("start")]
	[JsonPropertyName("start")]
	public System.DateTimeOffset Start { get; init; }
}
