/*
 * Reads and writes the messages for removing a Selmelix device and for resetting a weather
 * station, in both JSON and XML. Static extension classes on JsonElement and XmlElement turn an
 * element, a named property or an array into message objects by calling each type's internal
 * constructor. Each message writes itself back out through ToJson and ToXmlAsync. The JSON readers
 * share one lazily set delegate per message type, while the XML readers fill in a default prefix
 * and namespace manager whenever the caller leaves them out. Each ToXmlAsync here opens the type's
 * element in the urn:ieee:std:2030.5:ns namespace, writes attributes, then child elements, then
 * closes it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Xml;
using Torrinix.Messaging;
using Torrinix.Text.Json;
namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
	/// <summary>
	/// JSON readers for RemoveSelmelixDeviceRequestMessage, added as extension methods on JsonElement.
	/// Every overload that takes a property name shares one cached delegate, so the element reader
	/// is converted to a Func only once rather than on each call.
	/// </summary>
	public static class RemoveSelmelixDeviceRequestMessageJsonSerializer
	{
		/// <summary>
		/// Starts null and is set by the first call to a reader that needs a delegate. The method
		/// group binds to the single-argument overload, the only one whose signature fits
		/// Func&lt;JsonElement, T&gt;. If two threads reach a ??= together, each may build a
		/// delegate, and either works the same because both wrap the same method.
		/// </summary>
		static global::System.Func<global::System.Text.Json.JsonElement, global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage>? __GetRemoveSelmelixDeviceRequestMessage;
		/// <summary>
		/// Builds the message straight from the element through its internal JSON constructor, with
		/// no property lookup. This is the method the cached delegate wraps, so every other reader
		/// in this class ends up here for each object it reads.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]	
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessage(this global::System.Text.Json.JsonElement element)
		   	=> new global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage(element);
		/// <summary>
		/// Leaves the lookup of propertyName to GetObject and only supplies the cached reader,
		/// setting it first if it is still null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObject(propertyName, __GetRemoveSelmelixDeviceRequestMessage ??= GetRemoveSelmelixDeviceRequestMessage);

		/// <summary>
		/// Matches the overload above but goes through TryGetObject, so the result for a missing
		/// propertyName is decided there rather than here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage TryGetRemoveSelmelixDeviceRequestMessage(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, __GetRemoveSelmelixDeviceRequestMessage ??= GetRemoveSelmelixDeviceRequestMessage);

		/// <summary>
		/// Treats element itself as the array, with no property lookup, and hands the cached reader
		/// to GetObjectArray to build the read-only list.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArray(this global::System.Text.Json.JsonElement element)
			=> element.GetObjectArray(__GetRemoveSelmelixDeviceRequestMessage ??= GetRemoveSelmelixDeviceRequestMessage);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, __GetRemoveSelmelixDeviceRequestMessage ??= GetRemoveSelmelixDeviceRequestMessage);
	
		/// <summary>
		/// The only reader in this class declared to return null; the nullable list comes from
		/// TryGetObjectArray.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage>? TryGetRemoveSelmelixDeviceRequestMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, __GetRemoveSelmelixDeviceRequestMessage ??= GetRemoveSelmelixDeviceRequestMessage);
	}
} namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
	/// <summary>
	/// XML readers for RemoveSelmelixDeviceRequestMessage. When the caller passes no prefix or
	/// namespace manager, "ns" is used, bound to the IEEE 2030.5 namespace.
	/// </summary>
	public static class RemoveSelmelixDeviceRequestMessageXmlSerializer
	{
		/// <summary>
		/// The base XML reader that the other overloads pass as a delegate. DefaultNamespaceManager
		/// is called again on every call where nsmgr is null, because nothing here stores its
		/// result. Passing an explicit nsmgr skips that call.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> new global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage(
					xmlElement,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
					);
		
		/// <summary>
		/// Resolves both defaults before handing off, so GetObjectFromElement always receives a
		/// non-null prefix and manager. The reader is passed as a method group rather than held in
		/// a field as the JSON readers do.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage GetRemoveSelmelixDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> xmlElement.GetObjectFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceRequestMessageFromElement
					);
		
		/// <summary>
		/// Same defaults as the overload above; the result for a missing propertyName is decided by
		/// TryGetObjectFromElement.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage TryGetRemoveSelmelixDeviceRequestMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> xmlElement.TryGetObjectFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceRequestMessageFromElement
					);

		/// <summary>
		/// Reads a list of messages under propertyName. Every item is built by the same base reader
		/// with the prefix and manager resolved here.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage> GetRemoveSelmelixDeviceRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
			=> xmlElement.GetObjectArrayFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceRequestMessageFromElement
					);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceRequestMessage> TryGetRemoveSelmelixDeviceRequestMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceRequestMessageFromElement
					);
	}
} namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
	/// <summary>
	/// Pairs an IRemoveSelmelixDeviceRequestMessage with a response and a target actor id, and
	/// hands all three to NotificationMessage. It adds no state of its own. The XmlType name and
	/// namespace are the same ones that ToXmlAsync writes.
	/// </summary>
	[System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "RemoveSelmelixDeviceNotificationMessage")]
	public sealed record RemoveSelmelixDeviceNotificationMessage : global::Torrinix.Messaging.NotificationMessage, System.IEquatable<RemoveSelmelixDeviceNotificationMessage>
	{
		/// <summary>
		/// Returning this exact type keeps record equality strict: a plain NotificationMessage
		/// holding the same values compares unequal to an instance of this type.
		/// </summary>
		protected override System.Type EqualityContract => typeof(RemoveSelmelixDeviceNotificationMessage);

		public RemoveSelmelixDeviceNotificationMessage(
			global::Torrinix.Actors.Weather.WeatherStation.Requests.IRemoveSelmelixDeviceRequestMessage request,
			global::Torrinix.Messaging.IResponseMessage response,
			System.Guid targetActorId) : base(request, response, targetActorId)
		{ }
		
	/// <summary>
	/// Used by the JSON readers below. The base constructor does all the reading, since this record
	/// has no fields to fill.
	/// </summary>
	internal RemoveSelmelixDeviceNotificationMessage(global::System.Text.Json.JsonElement json) : base(json)
	{}
	
	/// <summary>
	/// Receives a prefix and manager that the XML readers have already defaulted, and passes them
	/// through unchanged.
	/// </summary>
	internal RemoveSelmelixDeviceNotificationMessage(
		global::System.Xml.XmlElement xmlElement,
		string defaultPrefix,
		global::System.Xml.XmlNamespaceManager nsmgr) : base(xmlElement, defaultPrefix, nsmgr)
	{ }

	/// <summary>
	/// Adds nothing to the base output. Any field later added to this record would have to be
	/// written here after base.ToJson.
	/// </summary>
	public override void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
	{
		base.ToJson(writer);
	}

	public override async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
	{
			// A null prefix leaves it to the writer to choose how the namespace is written on the
			// element.
			await writer.WriteStartElementAsync(null, "RemoveSelmelixDeviceNotificationMessage", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// Attributes must come directly after the start element, since XmlWriter rejects
			// attributes once child content has been written. This call therefore has to stay
			// before WriteXmlElementsAsync.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
   
	/// <summary>
	/// Every instance returns the same path, whatever request it was built from. The attributes map
	/// the value to _rt in both JSON and XML.
	/// </summary>
	[global::System.Text.Json.Serialization.JsonPropertyName("_rt")]
	[global::System.Xml.Serialization.XmlElement("_rt")]
	public override string RequestType 
		=> "Actors/Weather/WeatherStation/Requests/RemoveSelmelixDevice";
	}
} namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
	/// <summary>
	/// JSON readers for RemoveSelmelixDeviceNotificationMessage. They follow the same cached-delegate
	/// pattern as the request readers.
	/// </summary>
	public static class RemoveSelmelixDeviceNotificationMessageJsonSerializer
	{
		/// <summary>
		/// Used only by this class's readers; the request serializer above keeps its own field for
		/// its own type.
		/// </summary>
		static global::System.Func<global::System.Text.Json.JsonElement, global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage>? __GetRemoveSelmelixDeviceNotificationMessage;
		/// <summary>
		/// Entry point that the cached delegate wraps, building the notification through its
		/// internal JSON constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]	
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessage(this global::System.Text.Json.JsonElement element)
		   	=> new global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage(element);
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObject(propertyName, __GetRemoveSelmelixDeviceNotificationMessage ??= GetRemoveSelmelixDeviceNotificationMessage);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage TryGetRemoveSelmelixDeviceNotificationMessage(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObject(propertyName, __GetRemoveSelmelixDeviceNotificationMessage ??= GetRemoveSelmelixDeviceNotificationMessage);

		/// <summary>
		/// Reads element itself as an array of notifications, using the cached reader for each
		/// item.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArray(this global::System.Text.Json.JsonElement element)
			=> element.GetObjectArray(__GetRemoveSelmelixDeviceNotificationMessage ??= GetRemoveSelmelixDeviceNotificationMessage);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.GetObjectArray(propertyName, __GetRemoveSelmelixDeviceNotificationMessage ??= GetRemoveSelmelixDeviceNotificationMessage);
	
		/// <summary>
		/// The only reader in this class declared to return null, which it passes on from
		/// TryGetObjectArray.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage>? TryGetRemoveSelmelixDeviceNotificationMessageArray(this global::System.Text.Json.JsonElement element, string propertyName)
			=> element.TryGetObjectArray(propertyName, __GetRemoveSelmelixDeviceNotificationMessage ??= GetRemoveSelmelixDeviceNotificationMessage);
	}
} namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
	/// <summary>
	/// XML readers for RemoveSelmelixDeviceNotificationMessage, built like the request's XML
	/// readers. A null prefix becomes "ns", and a null nsmgr is replaced on each call by one from
	/// DefaultNamespaceManager.
	/// </summary>
	public static class RemoveSelmelixDeviceNotificationMessageXmlSerializer
	{
		/// <summary>
		/// The base reader the overloads below pass as a delegate. It forwards to the
		/// notification's internal XML constructor, which leaves all parsing to
		/// NotificationMessage.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> new global::Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage(
					xmlElement,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns")
					);
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage GetRemoveSelmelixDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> xmlElement.GetObjectFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceNotificationMessageFromElement
					);
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage TryGetRemoveSelmelixDeviceNotificationMessageFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
				=> xmlElement.TryGetObjectFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceNotificationMessageFromElement
					);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage> GetRemoveSelmelixDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
			=> xmlElement.GetObjectArrayFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceNotificationMessageFromElement
					);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
		public static System.Collections.Generic.IReadOnlyList<Torrinix.Actors.Weather.WeatherStation.Requests.RemoveSelmelixDeviceNotificationMessage> TryGetRemoveSelmelixDeviceNotificationMessageArrayFromElement(this System.Xml.XmlElement xmlElement, string propertyName, string? defaultPrefix = default, System.Xml.XmlNamespaceManager? nsmgr = default)
			=> xmlElement.TryGetObjectArrayFromElement(propertyName,
					defaultPrefix ?? "ns",
					nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"),
					GetRemoveSelmelixDeviceNotificationMessageFromElement
					);
	}
} namespace Torrinix.Actors.Weather.WeatherStation.Requests { 
    /// <summary>
    /// Request carrying one optional string, reason. Unlike the notification, it reads and writes
    /// itself directly instead of through a base type.
    /// </summary>
    [global::System.Xml.Serialization.XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "ResetWeatherStationRequest")]
	public sealed record ResetWeatherStationRequest : IResetWeatherStationRequest, global::Torrinix.Graph.IGraphSerializable, global::Torrinix.Graph.IXmlSerialize, global::Torrinix.Graph.IJsonSerialize
	{
		/// <summary>
		/// The only instance field, so record equality compares just this value: two requests with
		/// equal reasons, or both with null, are equal.
		/// </summary>
		readonly string? _reason;
		/// <summary>
		/// Private because the record is sealed and has no record base. Equals still checks it so
		/// that both sides have this exact type.
		/// </summary>
		private System.Type EqualityContract => typeof(ResetWeatherStationRequest);

		/// <summary>
		/// The default null gives a request without a reason; this is also the only public way to
		/// create one besides a with-expression.
		/// </summary>
		public ResetWeatherStationRequest(string? reason = null)
		{
			Reason = reason;
		}
		
	/// <summary>
	/// Reads only the "reason" property and ignores anything else in json. What a missing property
	/// yields is up to TryGetString.
	/// </summary>
	internal ResetWeatherStationRequest(global::System.Text.Json.JsonElement json)
	{
		Reason = json.TryGetString("reason");
	}

	/// <summary>
	/// Looks up the "reason" child element with the given prefix and namespace manager. No other
	/// content of xmlElement is read.
	/// </summary>
	internal ResetWeatherStationRequest(
		global::System.Xml.XmlElement xmlElement,
		string defaultPrefix,
		global::System.Xml.XmlNamespaceManager nsmgr)
	{
		Reason = xmlElement.TryGetStringFromElement("reason", defaultPrefix, nsmgr);
	}
	
	/// <summary>
	/// Writes only the reason property. The key "reason" must stay the same as the one the JSON
	/// constructor reads, or a written request will not read its reason back.
	/// </summary>
	public void ToJson(global::System.Text.Json.Utf8JsonWriter writer)
	{
		writer.SafeWriteString("reason", Reason);
	}
	
	public async global::System.Threading.Tasks.ValueTask ToXmlAsync(global::System.Xml.XmlWriter writer)
	{
			// Follows the same open, attributes, elements, close order as the notification's
			// ToXmlAsync, and uses the same namespace as the XmlType attribute.
			await writer.WriteStartElementAsync(null, "ResetWeatherStationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}
		
	 /// <summary>
	 /// Writes no attributes. It returns default, an already completed ValueTask, so awaiting it
	 /// needs no state machine or allocation.
	 /// </summary>
	 public global::System.Threading.Tasks.ValueTask WriteXmlAttributesAsync(
		 global::System.Xml.XmlWriter writer)
	 {
		return default;
		}
	 
	 public async global::System.Threading.Tasks.ValueTask WriteXmlElementsAsync(
		 global::System.Xml.XmlWriter writer)
	 {
		 		// The element name must stay the same as the "reason" the XML constructor looks
		 		// up. The two null arguments are passed to SafeWriteStringToElementAsync as they
		 		// stand.
		 		await writer.SafeWriteStringToElementAsync("reason", null, null, Reason)
			.ConfigureAwait(false);
	}
	
	/// <summary>
	/// Set only through init, so a request keeps its reason after construction; a with-expression
	/// makes a new record instead. The JSON and XML names here match the keys used by the
	/// constructors and writers above.
	/// </summary>
	[global::System.Text.Json.Serialization.JsonPropertyName("reason")]
	[global::System.Xml.Serialization.XmlElement("reason")]
	public string? Reason { get => _reason; init
		 {
		 
		 _reason = value;
		 }
		 }
		}
} 
