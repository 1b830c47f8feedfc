#nullable enable

using System;
using System.Text.Json;
using System.Threading.Tasks;
using System.Xml;
using Torrinix.Actors.Requests;
using Torrinix.Text.Json;
using Torrinix.Messaging;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using System.Text;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.Requests
{
	/// <summary>
	/// Must agree with the element name and namespace written in ToXmlAsync and with the default
	/// namespace manager in the XML serializer.
	/// </summary>
	[XmlType(TypeName = "SelmelixSolarForecastResultRequestMessage", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record SelmelixSolarForecastResultRequestMessage :
		GrainRequestMessage<ISelmelixSolarForecastResultRequest>,
		ISelmelixSolarForecastResultRequestMessage
	{
		/// <summary>
		/// Keeps record equality type-exact with respect to other GrainRequestMessage subtypes.
		/// </summary>
		protected override Type EqualityContract { get { return typeof(SelmelixSolarForecastResultRequestMessage); } }

		/// <summary>
		/// The correlation message, the target actor id, the request and the optional source are
		/// all handed to the base; when source is omitted it stays null.
		/// </summary>
		public SelmelixSolarForecastResultRequestMessage(
			IMessage correlation,
			Guid actorId,
			ISelmelixSolarForecastResultRequest request,
			RequestSource? source = null
			) :
			base(correlation, actorId, request, source)
		{
		}

		#region JSON protocol
		/// <summary>
		/// Unlike the response, the request payload is read with a non-Try getter, so JSON without
		/// a "request" property fails to parse instead of producing a message without a request.
		/// </summary>
		internal SelmelixSolarForecastResultRequestMessage(JsonElement json) :
			base(
				SelmelixSolarForecastResultRequestJsonSerializer.GetSelmelixSolarForecastResultRequest(json, "request"),
				json
				)
		{ }

		/// <summary>
		/// Only delegates to the base, which writes the request payload and the shared fields.
		/// </summary>
		public override void ToJson(Utf8JsonWriter writer)
		{
			base.ToJson(writer);
		}
		#endregion

		#region XML protocol
		/// <summary>
		/// "request" is required here as well; the nested payload is resolved with an empty prefix
		/// through nsmgr, and defaultPrefix goes only to the base fields.
		/// </summary>
		internal SelmelixSolarForecastResultRequestMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) :
			base(
				SelmelixSolarForecastResultRequestXmlSerializer.GetSelmelixSolarForecastResultRequestFromElement(xmlElement, "request", "", nsmgr),
				xmlElement,
				defaultPrefix,
				nsmgr
				)
		{ }

		/// <summary>
		/// Writes the wrapper element, then its attributes, then its child elements, in that order,
		/// because attributes cannot follow element content.
		/// </summary>
		public override async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "SelmelixSolarForecastResultRequestMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		#endregion

		/// <summary>
		/// The "_t" type discriminator; readers pick this class by this exact string, so it must
		/// not change while such messages are still in flight.
		/// </summary>
		[JsonPropertyName("_t")]
		[XmlElement("_t")]
		public override string Type { get { return "Actors/Devices/Selmelix/Protocol/Requests/SelmelixSolarForecastResult"; } }

		/// <summary>
		/// Wraps this request, the response that answers it and the target actor id into the
		/// matching notification type, so whoever receives a solar forecast result reply gets a
		/// notification of the right type.
		/// </summary>
		protected internal override NotificationMessage ToNotification(IResponseMessage response, Guid targetActorId)
		{
			return new SelmelixSolarForecastResultNotificationMessage(this, response, targetActorId);
		}

		/// <summary>
		/// Follows the layout of a compiler-generated record ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append(nameof(SelmelixSolarForecastResultRequestMessage));
			builder.Append(" { ");
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}

		protected override bool PrintMembers(StringBuilder builder)
		{
			return base.PrintMembers(builder);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// A reference match returns early; otherwise the base comparison, including
		/// EqualityContract, decides.
		/// </summary>
		public bool Equals(SelmelixSolarForecastResultRequestMessage? other)
		{
			return ReferenceEquals(this, other) || base.Equals(other);
		}
	}

	/// <summary>
	/// JSON extension readers; each overload ends in the internal JSON constructor, so a missing
	/// "request" throws even inside the Try variants once the element itself has been found.
	/// </summary>
	public static class SelmelixSolarForecastResultRequestMessageJsonSerializer
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage GetSelmelixSolarForecastResultRequestMessage(this JsonElement element) =>
			new SelmelixSolarForecastResultRequestMessage(element);

		/// <summary>
		/// Gets a <see cref="SelmelixSolarForecastResultRequestMessage"/> value from a JSON element.
		/// </summary>
		/// <param name="element">The <see cref="JsonElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="JsonException">The JSON element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage GetSelmelixSolarForecastResultRequestMessage(this JsonElement element, string propertyName) =>
			element.GetObject<SelmelixSolarForecastResultRequestMessage>(propertyName, GetSelmelixSolarForecastResultRequestMessage);

		/// <summary>
		/// Gets an optional <see cref="SelmelixSolarForecastResultRequestMessage"/> value from a JSON element.
		/// </summary>
		/// <param name="element">The <see cref="JsonElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="JsonException">The JSON element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage? TryGetSelmelixSolarForecastResultRequestMessage(this JsonElement element, string propertyName) =>
			element.TryGetObject<SelmelixSolarForecastResultRequestMessage>(propertyName, GetSelmelixSolarForecastResultRequestMessage);

		/// <summary>
		/// Gets an array of <see cref="SelmelixSolarForecastResultRequestMessage"/> values from a JSON element.
		/// </summary>
		/// <param name="element">The <see cref="JsonElement"/>.</param>
		/// <exception cref="JsonException">The JSON element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultRequestMessage> GetSelmelixSolarForecastResultRequestMessageArray(this JsonElement element) =>
			element.GetObjectArray<SelmelixSolarForecastResultRequestMessage>(GetSelmelixSolarForecastResultRequestMessage);

		/// <summary>
		/// Gets an array of <see cref="SelmelixSolarForecastResultRequestMessage"/> values from a JSON element.
		/// </summary>
		/// <param name="element">The <see cref="JsonElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="JsonException">The JSON element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultRequestMessage> GetSelmelixSolarForecastResultRequestMessageArray(this JsonElement element, string propertyName) =>
			element.GetObjectArray<SelmelixSolarForecastResultRequestMessage>(propertyName, GetSelmelixSolarForecastResultRequestMessage);

		/// <summary>
		/// Gets an optional array of <see cref="SelmelixSolarForecastResultRequestMessage"/> values from a JSON element.
		/// </summary>
		/// <param name="element">The <see cref="JsonElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="JsonException">The JSON element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultRequestMessage>? TryGetSelmelixSolarForecastResultRequestMessageArray(this JsonElement element, string propertyName) =>
			element.TryGetObjectArray<SelmelixSolarForecastResultRequestMessage>(propertyName, GetSelmelixSolarForecastResultRequestMessage);
	}

	/// <summary>
	/// XML extension readers, which default to the "ns" prefix on the IEEE 2030.5 namespace when
	/// the caller supplies neither a prefix nor a namespace manager.
	/// </summary>
	public static class SelmelixSolarForecastResultRequestMessageXmlSerializer
	{
		/// <summary>
		/// If a caller supplies a custom manager, it must map the prefix it passes, because only
		/// the missing values are replaced by the defaults.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage GetSelmelixSolarForecastResultRequestMessageFromElement(this XmlElement xmlElement, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			new SelmelixSolarForecastResultRequestMessage(xmlElement, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));

		/// <summary>
		/// Gets a <see cref="SelmelixSolarForecastResultRequestMessage"/> value from an XML element.
		/// </summary>
		/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="XmlException">The XML element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage GetSelmelixSolarForecastResultRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectFromElement<SelmelixSolarForecastResultRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestMessageFromElement);

		/// <summary>
		/// Gets an optional <see cref="SelmelixSolarForecastResultRequestMessage"/> value from an XML element.
		/// </summary>
		/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="XmlException">The XML element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static SelmelixSolarForecastResultRequestMessage? TryGetSelmelixSolarForecastResultRequestMessageFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectFromElement<SelmelixSolarForecastResultRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestMessageFromElement);

		/// <summary>
		/// Gets an array of <see cref="SelmelixSolarForecastResultRequestMessage"/> values from an XML element.
		/// </summary>
		/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="KeyNotFoundException"><paramref name="propertyName"/> was not found.</exception>
		/// <exception cref="XmlException">The XML element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultRequestMessage> GetSelmelixSolarForecastResultRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.GetObjectArrayFromElement<SelmelixSolarForecastResultRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestMessageFromElement);

		/// <summary>
		/// Gets an optional array of <see cref="SelmelixSolarForecastResultRequestMessage"/> values from an XML element.
		/// </summary>
		/// <param name="xmlElement">The <see cref="XmlElement"/>.</param>
		/// <param name="propertyName">The property to get.</param>
		/// <exception cref="XmlException">The XML element was not valid.</exception>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<SelmelixSolarForecastResultRequestMessage>? TryGetSelmelixSolarForecastResultRequestMessageArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null) =>
			xmlElement.TryGetObjectArrayFromElement<SelmelixSolarForecastResultRequestMessage>(propertyName, defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), GetSelmelixSolarForecastResultRequestMessageFromElement);
	}
}
