/*
 * A notification message for the reset-aggregator request that adds no data of its own to
 * NotificationMessage. It fixes RequestType to "Actors/CSIP/Requests/ResetAggregator", names its
 * own XML element and sets EqualityContract to its own type. JSON, XML, printing, hashing and
 * equality are all left to the base record. Instances are built from a request, a response and a
 * target actor id, or read back through the JSON and XML serializer classes at the end. The XML
 * overloads default the prefix to "ns" and the namespace manager to one built for the 2030.5
 * namespace.
 */
namespace Torrinix.Actors.CSIP.Requests;

using Torrinix.Graph;
using Torrinix.Messaging;
using Torrinix.Text.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetAggregatorNotificationMessage")]
public sealed record ResetAggregatorNotificationMessage : NotificationMessage
{
    /// <summary>
    /// A fixed value exposed under the key "_rt". It is a getter with no backing field, so every
    /// instance reports the same string and no constructor sets it.
    /// </summary>
    [JsonPropertyName("_rt")]
    [XmlElement("_rt")]
    public override string RequestType => "Actors/CSIP/Requests/ResetAggregator";
    /// <summary>
    /// Passes the request, response and target actor id to the base unchanged. The only check this
    /// type adds is that the request is typed as IResetAggregatorRequestMessage.
    /// </summary>
    public ResetAggregatorNotificationMessage(IResetAggregatorRequestMessage request, IResponseMessage response, Guid targetActorId) : base(request, response, targetActorId)
    {
    }
    /// <summary>
    /// Reading is left entirely to the base constructor, since this type has no fields of its own.
    /// </summary>
    internal ResetAggregatorNotificationMessage(JsonElement json) : base(json)
    {
    }
    /// <summary>
    /// The prefix and namespace manager pass through untouched; the serializer class below supplies
    /// their defaults.
    /// </summary>
    internal ResetAggregatorNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
    {
    }

    /// <summary>
    /// Reports this exact type rather than the base type, for any base code that compares or hashes
    /// EqualityContract.
    /// </summary>
    protected override Type EqualityContract => typeof(ResetAggregatorNotificationMessage);

    /// <summary>
    /// Adds nothing to the base output, since this type has no extra properties.
    /// </summary>
    public override void ToJson(Utf8JsonWriter writer)
    {
        base.ToJson(writer);
    }

    /// <summary>
    /// Only the element name differs from the base. Attributes are written before child elements
    /// because an XmlWriter accepts attributes only straight after the start element, and both
    /// writer methods are inherited from the base.
    /// </summary>
    public override async ValueTask ToXmlAsync(XmlWriter writer)
    {
        await writer.WriteStartElementAsync(null, "ResetAggregatorNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
        await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
        await WriteXmlElementsAsync(writer).ConfigureAwait(false);
        await writer.WriteEndElementAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// If base.PrintMembers writes nothing and returns false, the output is
    /// "ResetAggregatorNotificationMessage { }". Otherwise a space separates the members from the
    /// closing brace.
    /// </summary>
    public override string ToString()
    {
        var builder = new StringBuilder();
        builder.Append("ResetAggregatorNotificationMessage");
        builder.Append(" { ");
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
    /// With no extra fields, the base hash is used unchanged.
    /// </summary>
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Used by with expressions; all copying is done by the base copy constructor.
    /// </summary>
    private ResetAggregatorNotificationMessage(ResetAggregatorNotificationMessage original) : base(original)
    {
    }

    /// <summary>
    /// The same reference returns true at once; otherwise the result is whatever base.Equals
    /// decides for the other message, including null.
    /// </summary>
    public bool Equals(ResetAggregatorNotificationMessage? other) =>
        ReferenceEquals(this, other) || base.Equals(other);
}

/// <summary>
/// The single-argument GetResetAggregatorNotificationMessage builds a message from an element. The
/// other overloads pass it as the factory to JsonElementExtensions helpers for a named property or
/// an array, and the Try forms return nullable results.
/// </summary>
public static class ResetAggregatorNotificationMessageJsonSerializer {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage GetResetAggregatorNotificationMessage( this System.Text.Json.JsonElement element ) {
			return new global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage( element );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage GetResetAggregatorNotificationMessage( this System.Text.Json.JsonElement element, string propertyName ) {
			return Torrinix.Text.Json.JsonElementExtensions.GetObject<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>( element, propertyName, GetResetAggregatorNotificationMessage );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage? TryGetResetAggregatorNotificationMessage( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.TryGetObject<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>( propertyName, GetResetAggregatorNotificationMessage );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage> GetResetAggregatorNotificationMessageArray( this System.Text.Json.JsonElement element ) {
			return element.GetObjectArray<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>( GetResetAggregatorNotificationMessage );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage> GetResetAggregatorNotificationMessageArray( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.GetObjectArray<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>( propertyName, GetResetAggregatorNotificationMessage );
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>? TryGetResetAggregatorNotificationMessageArray( this System.Text.Json.JsonElement element, string propertyName ) {
			return element.TryGetObjectArray<global::Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>( propertyName, GetResetAggregatorNotificationMessage );
		}
	}
/// <summary>
/// Each overload turns a null prefix into "ns" and a null namespace manager into one built from
/// "ns" and the 2030.5 namespace, before reaching the constructor or the XML helpers.
/// </summary>
public static class ResetAggregatorNotificationMessageXmlSerializer {
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage GetResetAggregatorNotificationMessageFromElement( this System.Xml.XmlElement xmlElement
	, string? defaultPrefix = null
	, System.Xml.XmlNamespaceManager? nsmgr = null
) {
		// Each default applies separately, so a custom prefix passed with no manager is paired
		// with the manager built for "ns".
		return new Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage( xmlElement
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager( "ns", "urn:ieee:std:2030.5:ns" )
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage GetResetAggregatorNotificationMessageFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// The child element found under propertyName is built with
		// GetResetAggregatorNotificationMessageFromElement as the factory.
		return xmlElement.GetObjectFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetResetAggregatorNotificationMessageFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage? TryGetResetAggregatorNotificationMessageFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		return xmlElement.TryGetObjectFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetResetAggregatorNotificationMessageFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage> GetResetAggregatorNotificationMessageArrayFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		// Array form: each element is built through the same factory, with the same prefix and
		// manager defaults.
		return xmlElement.GetObjectArrayFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetResetAggregatorNotificationMessageFromElement
			);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
	public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.CSIP.Requests.ResetAggregatorNotificationMessage>? TryGetResetAggregatorNotificationMessageArrayFromElement( 
		this System.Xml.XmlElement xmlElement
		, string propertyName
		, string? defaultPrefix = null
		, System.Xml.XmlNamespaceManager? nsmgr = null
	) {
		return xmlElement.TryGetObjectArrayFromElement( propertyName
			, defaultPrefix ?? "ns"
			, nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
			, GetResetAggregatorNotificationMessageFromElement
			);
	}
}
