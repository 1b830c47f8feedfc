/*
 * Holds one alarm (type, creation time, details, device id and id) and moves it between memory,
 * JSON and XML. Reading goes through the AlarmJsonSerializer or AlarmXmlSerializer extension
 * methods, which call the internal constructors. When the caller gives no prefix or namespace
 * manager, the XML path fills in the prefix "ns" and a manager built for the 2030.5 namespace.
 * Writing goes through ToJson, which emits bare properties into an object the caller has opened,
 * and ToXmlAsync, which wraps the child elements in an Alarm element. Equality, hashing, copying
 * and ToString all cover the same five properties, so a new property must be added to each.
 */
namespace Torrinix.Actors.CSIP.Requests;

using Torrinix.Actors.CSIP;
using Torrinix.Graph;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

/// <summary>
/// The element name and namespace here must match the literals in ToXmlAsync and
/// AlarmXmlSerializer, which repeat them instead of reading this attribute.
/// </summary>
[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "Alarm")]
public sealed record Alarm : IAlarm, IGraphSerializable, IXmlSerialize, IJsonSerialize
{
    public Alarm(
        AlarmType alarmType,
        long createdDateTime,
        string details,
        Guid deviceId,
        Guid id)
    {
        AlarmType = alarmType;
        CreatedDateTime = createdDateTime;
        Details = details;
        DeviceId = deviceId;
        Id = id;
    }
    /// <summary>
    /// Each value is looked up under the same key ToJson writes, so a JSON round trip rebuilds an
    /// equal record; renaming a key in only one place breaks that.
    /// </summary>
    internal Alarm(JsonElement json)
    {
        AlarmType = json.GetAlarmType("alarmType");
        CreatedDateTime = json.GetInt64("createdDateTime");
        Details = json.GetString("details");
        DeviceId = json.GetGuid("deviceId");
        Id = json.GetGuid("id");
    }
    internal Alarm(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
    {
        // alarmType is looked up with defaultPrefix, as are the other fields.
        // Keep this in mind when changing prefix handling, because all lookups share it.
        AlarmType = xmlElement.GetAlarmTypeFromElement("alarmType", defaultPrefix, nsmgr);
        CreatedDateTime = xmlElement.GetInt64FromElement("createdDateTime", defaultPrefix, nsmgr);
        Details = xmlElement.GetStringFromElement("details", defaultPrefix, nsmgr);
        DeviceId = xmlElement.GetGuidFromElement("deviceId", defaultPrefix, nsmgr);
        Id = xmlElement.GetGuidFromElement("id", defaultPrefix, nsmgr);
    }
    /// <summary>
    /// Writes only the five properties, in a fixed order, and never calls WriteStartObject or
    /// WriteEndObject, so the caller must open and close the enclosing JSON object around this
    /// call.
    /// </summary>
    public void ToJson(Utf8JsonWriter writer)
    {
        writer.WriteEnum("alarmType", AlarmType);
        writer.WriteInt64("createdDateTime", CreatedDateTime);
        writer.WriteString("details", Details);
        writer.WriteGuid("deviceId", DeviceId);
        writer.WriteGuid("id", Id);
    }
    /// <summary>
    /// A null prefix lets the XmlWriter reuse a prefix already bound to the 2030.5 namespace or
    /// declare it as the default. Attributes are written before child elements because an XmlWriter
    /// accepts attributes only right after a start element.
    /// </summary>
    public async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "Alarm", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Alarm has no XML attributes, so this returns an already completed ValueTask and writes
    /// nothing.
    /// </summary>
    public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
    {
        return default;
    }
    /// <summary>
    /// Child elements follow the same order as the JSON keys; the reading constructor looks each
    /// one up by its name.
    /// </summary>
    public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
    {
        await writer.WriteEnumToElementAsync("alarmType", null, null, AlarmType).ConfigureAwait(false);
        await writer.WriteInt64ToElementAsync("createdDateTime", null, null, CreatedDateTime).ConfigureAwait(false);
        await writer.WriteStringToElementAsync("details", null, null, Details).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("deviceId", null, null, DeviceId).ConfigureAwait(false);
        await writer.WriteGuidToElementAsync("id", null, null, Id).ConfigureAwait(false);
    }

    [JsonPropertyName("alarmType")]
    [XmlElement("alarmType")]
    public AlarmType AlarmType { get; init; }
    [JsonPropertyName("createdDateTime")]
    [XmlElement("createdDateTime")]
    public long CreatedDateTime { get; init; }
    [JsonPropertyName("details")]
    [XmlElement("details")]
    public string Details { get; init; }
    [JsonPropertyName("deviceId")]
    [XmlElement("deviceId")]
    public Guid DeviceId { get; init; }
    [JsonPropertyName("id")]
    [XmlElement("id")]
    public Guid Id { get; init; }
    /// <summary>
    /// Produces text such as "Alarm { AlarmType = X, CreatedDateTime = 42, Details = abc, DeviceId
    /// = ..., Id = ... }". PrintMembers always returns true, so the space before the closing brace
    /// is always added.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("Alarm");
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly used up, instead of
        // letting deeply nested printing overflow it.
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("AlarmType = ");
        builder.Append(AlarmType.ToString());
        builder.Append(", CreatedDateTime = ");
        builder.Append(CreatedDateTime.ToString());
        builder.Append(", Details = ");
        // Details is appended as is, and a null string adds nothing, which leaves "Details = "
        // followed directly by the next separator.
        builder.Append(Details);
        builder.Append(", DeviceId = ");
        builder.Append(DeviceId.ToString());
        builder.Append(", Id = ");
        builder.Append(Id.ToString());
        return true;
    }

    /// <summary>
    /// Mixes the type and all five properties with the same multiplier at each step. These are the
    /// fields Equals compares, so equal alarms hash alike; a null Details contributes 0.
    /// </summary>
    public override int GetHashCode()
    {
        return (((((((((EqualityComparer<Type>.Default.GetHashCode(EqualityContract)
            * -1521134295) + EqualityComparer<AlarmType>.Default.GetHashCode(AlarmType))
            * -1521134295) + EqualityComparer<long>.Default.GetHashCode(CreatedDateTime))
            * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Details))
            * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(DeviceId))
            * -1521134295) + EqualityComparer<Guid>.Default.GetHashCode(Id);
    }

    /// <summary>
    /// Always typeof(Alarm); because the record is sealed, two non-null Alarm instances always pass
    /// the contract check in Equals.
    /// </summary>
    private Type EqualityContract => typeof(Alarm);

    /// <summary>
    /// Returns true at once for the same reference and false for null. Otherwise it compares
    /// properties in declaration order and stops at the first difference; Details uses the default
    /// ordinal, case-sensitive string comparison.
    /// </summary>
    public bool Equals(Alarm? other)
    {
        return (ReferenceEquals(this, other) || ((other != null)
            && (EqualityContract == other.EqualityContract)
            && EqualityComparer<AlarmType>.Default.Equals(AlarmType, other.AlarmType)
            && EqualityComparer<long>.Default.Equals(CreatedDateTime, other.CreatedDateTime)
            && EqualityComparer<string>.Default.Equals(Details, other.Details)
            && EqualityComparer<Guid>.Default.Equals(DeviceId, other.DeviceId)
            && EqualityComparer<Guid>.Default.Equals(Id, other.Id)));
    }

    /// <summary>
    /// Used by with expressions to copy a record before the changed init properties are set. It
    /// copies every property, so a new property needs a line here.
    /// </summary>
    private Alarm(Alarm original)
    {
        AlarmType = original.AlarmType;
        CreatedDateTime = original.CreatedDateTime;
        Details = original.Details;
        DeviceId = original.DeviceId;
        Id = original.Id;
    }
}

/// <summary>
/// GetAlarm(element) builds an Alarm from an object element. Every other overload passes GetAlarm
/// as the factory to a JsonElementExtensions helper that finds the named property or array.
/// </summary>
public static class AlarmJsonSerializer {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.Alarm GetAlarm( this System.Text.Json.JsonElement element ) {
			return new global::Torrinix.Actors.CSIP.Requests.Alarm( element );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.Alarm GetAlarm( this System.Text.Json.JsonElement element, string propertyName ) {
			return Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.CSIP.Requests.Alarm>( element, propertyName, GetAlarm );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.Alarm? TryGetAlarm( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.TryGetObject<global::Torrinix.Actors.CSIP.Requests.Alarm>( propertyName, GetAlarm );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.Alarm> GetAlarmArray( this System.Text.Json.JsonElement element ) {
			return element.GetObjectArray<global::Torrinix.Actors.CSIP.Requests.Alarm>( GetAlarm );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.Alarm> GetAlarmArray( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.GetObjectArray<global::Torrinix.Actors.CSIP.Requests.Alarm>( propertyName, GetAlarm );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.Alarm>? TryGetAlarmArray( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.TryGetObjectArray<global::Torrinix.Actors.CSIP.Requests.Alarm>( propertyName, GetAlarm );
		}
	}
/// <summary>
/// Each overload replaces a null prefix with "ns" and a null namespace manager with one built from
/// "ns" and the 2030.5 namespace, so by default the prefix and manager handed on agree.
/// </summary>
public static class AlarmXmlSerializer {
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.Alarm GetAlarmFromElement( this System.Xml.XmlElement xmlElement
	, string? defaultPrefix = null
	, System.Xml.XmlNamespaceManager? nsmgr = null
) {
		// Each default applies separately: a custom prefix with a null manager still gets the
		// manager built from "ns", so pass both together when changing the prefix.
		return new Torrinix.Actors.CSIP.Requests.Alarm( xmlElement
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.Alarm GetAlarmFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// GetAlarmFromElement serves as the factory for the child element found under
		// propertyName.
		return xmlElement.GetObjectFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetAlarmFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.Alarm? TryGetAlarmFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// Same lookup as the propertyName overload of GetAlarmFromElement, but the result is
		// nullable.
		return xmlElement.TryGetObjectFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetAlarmFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.Requests.Alarm> GetAlarmArrayFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// Array counterpart: each element the helper hands back is built with GetAlarmFromElement.
		return xmlElement.GetObjectArrayFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetAlarmFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.Requests.Alarm>? TryGetAlarmArrayFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// Nullable form of GetAlarmArrayFromElement, with the same prefix and manager defaults.
		return xmlElement.TryGetObjectArrayFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetAlarmFromElement
			);
	}
}
