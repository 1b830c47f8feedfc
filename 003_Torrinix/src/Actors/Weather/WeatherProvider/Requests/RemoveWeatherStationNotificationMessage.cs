/*
 * Defines the notification record that pairs a remove-weather-station request message with its
 * response and a target actor id, and reads or writes that notification as JSON or XML. All state
 * and parsing live in the NotificationMessage base. This record adds the XML element name, the
 * request-type path and the equality and printing members. Instances are built by passing a
 * request, a response and a target id, by parsing a JsonElement, or by parsing an XmlElement with
 * a prefix and namespace manager.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Messaging;

namespace Torrinix.Actors.Weather.WeatherProvider.Requests;

[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveWeatherStationNotificationMessage")]
public sealed record RemoveWeatherStationNotificationMessage : NotificationMessage, IEquatable<RemoveWeatherStationNotificationMessage>
	{
		/// <summary>
		/// Records compare EqualityContract inside Equals, so returning this exact type keeps a
		/// notification of another type with the same base fields from counting as equal.
		/// </summary>
		protected override Type EqualityContract => typeof(RemoveWeatherStationNotificationMessage);

		public RemoveWeatherStationNotificationMessage(IRemoveWeatherStationRequestMessage request, IResponseMessage response, Guid targetActorId)
			: base(request, response, targetActorId)
			{
			}

		#region Json-specific methods
		internal RemoveWeatherStationNotificationMessage(JsonElement json)
			: base(json)
			{
			}
		public override void ToJson(Utf8JsonWriter writer) =>
			base.ToJson(writer);
		#endregion

		#region Xml-specific methods
		internal RemoveWeatherStationNotificationMessage(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
			: base(xmlElement, defaultPrefix, nsmgr)
			{
			}
		public override async ValueTask ToXmlAsync(XmlWriter writer)
			{
			// The prefix is null, so the writer picks the prefix bound to the namespace.
			// Attributes must be written before the child elements, because an XmlWriter cannot
			// add attributes once element content has started.
			await writer.WriteStartElementAsync(null, "RemoveWeatherStationNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
			}
		#endregion

		/// <summary>
		/// Carries the same path string as the request's Type property, serialized under "_rt" in
		/// both XML and JSON.
		/// </summary>
		[XmlElement("_rt"), JsonPropertyName("_rt")]
		public override string RequestType => "Actors/Weather/WeatherProvider/Requests/RemoveWeatherStation";

		public override string ToString()
			{
			var builder = new StringBuilder();
			builder.Append(nameof(RemoveWeatherStationNotificationMessage));
			builder.Append(" { ");
			// PrintMembers returns true only when it wrote something, so the extra space yields
			// "Name { a = 1 }" rather than a doubled gap before the brace.
			if (PrintMembers(builder))
				builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
			}

		protected override bool PrintMembers(StringBuilder builder) =>
			base.PrintMembers(builder);

		public override int GetHashCode() =>
			base.GetHashCode();

		/// <summary>
		/// The reference check returns early for the same instance. Otherwise base record equality
		/// compares EqualityContract and the inherited fields.
		/// </summary>
		public bool Equals(RemoveWeatherStationNotificationMessage? other) =>
			ReferenceEquals(this, other) || base.Equals(other);

		/// <summary>
		/// Copy constructor used by the language for `with` expressions on this record.
		/// </summary>
		private RemoveWeatherStationNotificationMessage(RemoveWeatherStationNotificationMessage original)
			: base(original)
			{
			}
	}
