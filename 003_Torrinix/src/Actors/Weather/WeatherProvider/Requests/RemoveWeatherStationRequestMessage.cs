/*
 * Defines the request message that wraps an IRemoveWeatherStationRequest for delivery to an actor,
 * together with static extension classes that parse it from JSON and XML. Each parse path reads
 * the nested request first and then passes the same element to the RequestMessage base, which
 * reads the envelope fields. ToNotification turns a handled request into the matching notification
 * record. Each overload in the extension classes either constructs the record directly from an
 * element, or hands the single-element reader to a shared helper that finds a named property or
 * array.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveWeatherStationRequestMessage")]
public sealed record RemoveWeatherStationRequestMessage : RequestMessage<IRemoveWeatherStationRequest>, IRemoveWeatherStationRequestMessage, IEquatable<RemoveWeatherStationRequestMessage>
	{
		/// <summary>
		/// Makes equality type-exact, so a request message of another derived type never equals
		/// this one.
		/// </summary>
		protected override Type EqualityContract => typeof(RemoveWeatherStationRequestMessage);

		public RemoveWeatherStationRequestMessage(IMessage correlation, Guid actorId, IRemoveWeatherStationRequest request, RequestSource? source = null)
			: base(correlation, actorId, request, source)
			{
			}

		#region Json-specific methods
		/// <summary>
		/// The nested request is read from the "request" property before the base constructor runs,
		/// because it is an argument to that constructor. A failure there stops construction before
		/// any envelope field is read.
		/// </summary>
		internal RemoveWeatherStationRequestMessage(JsonElement json)
			: base(json.GetRemoveWeatherStationRequest("request"), json)
			{
			}
		public override void ToJson(Utf8JsonWriter writer) =>
			base.ToJson(writer);
		#endregion

		#region Xml-specific methods
		/// <summary>
		/// The nested request is read with defaultPrefix, the same prefix the base envelope
		/// uses.
		/// </summary>
		internal RemoveWeatherStationRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement.GetRemoveWeatherStationRequestFromElement("request", defaultPrefix, nsmgr), xmlElement, defaultPrefix, nsmgr)
			{
			}
		/// <summary>
		/// Wraps the base attributes and elements in a RemoveWeatherStationRequestMessage element
		/// in the urn:ieee:std:2030.5:ns namespace. Attributes are written first, as XmlWriter
		/// requires.
		/// </summary>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
			{
			await writer.WriteStartElementAsync(null, "RemoveWeatherStationRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
			}
		#endregion

		/// <summary>
		/// Routing path serialized as "_t". The notification built from this message reports the
		/// same string as its RequestType.
		/// </summary>
		[XmlElement("_t"), JsonPropertyName("_t")]
		public override string Type => "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation";

		/// <summary>
		/// This record implements IRemoveWeatherStationRequestMessage, so it can be passed straight
		/// to the notification constructor with the response and the actor that should receive it.
		/// </summary>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId) =>
			new RemoveWeatherStationNotificationMessage(this, response, targetActorId);

		public override string ToString()
			{
			var builder = new StringBuilder();
			builder.Append(nameof(RemoveWeatherStationRequestMessage));
			builder.Append(" { ");
			// For a message whose base prints members, the result reads
			// "RemoveWeatherStationRequestMessage { ... }". If nothing is printed, the space is
			// skipped and the result is "RemoveWeatherStationRequestMessage { }".
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
			}

		protected override bool PrintMembers(StringBuilder builder) =>
			base.PrintMembers(builder);

		/// <summary>
		/// No fields are added beyond the base, so the base hash stays consistent with Equals.
		/// </summary>
		public override int GetHashCode() =>
			base.GetHashCode();

		/// <summary>
		/// Falls back to base record equality after the reference check. That comparison includes
		/// EqualityContract, so only instances of this exact type can match.
		/// </summary>
		public bool Equals(RemoveWeatherStationRequestMessage? other) =>
			ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor for `with` expressions. It copies only what the base copy constructor
		/// copies.
		/// </summary>
		private RemoveWeatherStationRequestMessage(RemoveWeatherStationRequestMessage original)
			: base(original)
			{
			}
	}

/// <summary>
/// JSON entry points. The parameterless overload builds the record from the element itself. The
/// property and array overloads pass that overload as the per-object reader to helpers in
/// Torrinix.Text.Json.
/// </summary>
public static class RemoveWeatherStationRequestMessageJsonSerializer
	{
#region Json-specific methods
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage GetRemoveWeatherStationRequestMessage(this JsonElement element) =>
			new(element);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage GetRemoveWeatherStationRequestMessage(this JsonElement element, string propertyName) =>
			element.GetObject(propertyName, GetRemoveWeatherStationRequestMessage);
		/// <summary>
		/// Differs from the Get overload only in calling TryGetObject. How a missing or null
		/// property is treated is up to that helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage TryGetRemoveWeatherStationRequestMessage(this JsonElement element, string propertyName) =>
			element.TryGetObject(propertyName, GetRemoveWeatherStationRequestMessage);

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<RemoveWeatherStationRequestMessage> GetRemoveWeatherStationRequestMessageArray(this JsonElement element) =>
			element.GetObjectArray(GetRemoveWeatherStationRequestMessage);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<RemoveWeatherStationRequestMessage> GetRemoveWeatherStationRequestMessageArray(this JsonElement element, string propertyName) =>
			element.GetObjectArray(propertyName, GetRemoveWeatherStationRequestMessage);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<RemoveWeatherStationRequestMessage> TryGetRemoveWeatherStationRequestMessageArray(this JsonElement element, string propertyName) =>
			element.TryGetObjectArray(propertyName, GetRemoveWeatherStationRequestMessage);
#endregion
	}

public static class RemoveWeatherStationRequestMessageXmlSerializer
	{
#region Xml-specific methods
		/// <summary>
		/// A null prefix becomes "ns" and a null manager comes from the element's
		/// DefaultNamespaceManager. For example, calling this with only an element parses it with
		/// prefix "ns".
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage GetRemoveWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			new(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager());
		/// <summary>
		/// Resolves the same defaults before the lookup, so the named child is searched with prefix
		/// "ns" unless the caller supplies one.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage GetRemoveWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveWeatherStationRequestMessageFromElement);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static RemoveWeatherStationRequestMessage TryGetRemoveWeatherStationRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveWeatherStationRequestMessageFromElement);

		/// <summary>
		/// The array overloads resolve defaults once and then reuse the single-element reader for
		/// each item.
		/// </summary>
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<RemoveWeatherStationRequestMessage> GetRemoveWeatherStationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveWeatherStationRequestMessageFromElement);
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<RemoveWeatherStationRequestMessage> TryGetRemoveWeatherStationRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager(), GetRemoveWeatherStationRequestMessageFromElement);
#endregion
	}
