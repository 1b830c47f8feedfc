/*
 * Holds one optional tariff as a response and converts it to and from JSON, XML and text. Reading
 * goes through the internal constructors. The extension methods in the two serializer classes
 * below reach those constructors for a single element, a named child or an array. Writing goes
 * through ToJson, or through ToXmlAsync, which opens its own wrapper element and then calls the
 * attribute writer before the element writer.
 */
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Responses
{
	[XmlType("AddTariffResponse", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record AddTariffResponse : IAddTariffResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		public AddTariffResponse(ITariff? tariff = null)
		{
			Tariff = tariff;
		}

		/// <summary>
		/// Reached through GetAddTariffResponse(JsonElement). The element given is the response
		/// object itself, and only its tariff property is read.
		/// </summary>
		internal AddTariffResponse(JsonElement json)
		{
			Tariff = TariffJsonSerializer.TryGetTariff(json, "tariff");
		}

		/// <summary>
		/// Callers in AddTariffResponseXmlSerializer have already swapped a null prefix or
		/// namespace manager for defaults. The tariff child is then looked up with an empty prefix
		/// through nsmgr.
		/// </summary>
		internal AddTariffResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			Tariff = TariffXmlSerializer.TryGetTariffFromElement(xmlElement, "tariff", "", nsmgr);
		}

		/// <summary>
		/// Writes only the tariff property, not an enclosing object, so the writer must already be
		/// inside an open JSON object or Utf8JsonWriter rejects the property name.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			writer.SafeWriteObject("tariff", Tariff);
		}

		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			await writer.WriteStartElementAsync(null, "AddTariffResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			// XmlWriter accepts attributes only before any child content, so this call must stay
			// ahead of WriteXmlElementsAsync.
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// The type has no XML attributes, so this returns an already completed ValueTask.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
		{
			return new ValueTask();
		}

		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			await writer.SafeWriteObjectToElementAsync("tariff", null, null, Tariff).ConfigureAwait(false);
		}

		[JsonPropertyName("tariff")]
		[XmlElement("tariff")]
		public ITariff? Tariff { get; init; }

		/// <inheritdoc />
		public override string ToString()
		{
			// Builds record-style text. With Tariff null, appending a null object adds nothing, so
			// the result is "AddTariffResponse { Tariff =  }" with two spaces before the brace.
			var builder = new StringBuilder();
				builder.Append("AddTariffResponse");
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
				// Throws InsufficientExecutionStackException when the stack runs low, guarding the
				// nested ToString call on Tariff against very deep object chains.
				RuntimeHelpers.EnsureSufficientExecutionStack();
				builder.Append("Tariff = ");
				builder.Append(Tariff);
				// Always true, so ToString always adds a space before the closing brace.
				return true;
		}
	}

	/// <summary>
	/// Every JSON helper ends in GetAddTariffResponse(JsonElement), which calls the internal
	/// constructor. The other overloads pass it as the factory to shared helpers that find a named
	/// property or read an array.
	/// </summary>
	public static class AddTariffResponseJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse GetAddTariffResponse(this JsonElement element)
		{
			return new(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse GetAddTariffResponse(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetAddTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse TryGetAddTariffResponse(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, GetAddTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddTariffResponse> GetAddTariffResponseArray(this JsonElement element)
		{
			return element.GetObjectArray(GetAddTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddTariffResponse> GetAddTariffResponseArray(this JsonElement element,
			string propertyName)
		{
			return element.GetObjectArray(propertyName, GetAddTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddTariffResponse> TryGetAddTariffResponseArray(this JsonElement element,
			string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetAddTariffResponse);
		}
	}

	/// <summary>
	/// Each XML helper turns a null prefix into "ns" and a null namespace manager into the
	/// element's DefaultNamespaceManager before building or looking up objects.
	/// </summary>
	public static class AddTariffResponseXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse GetAddTariffResponseFromElement(this XmlElement xmlElement,
			string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return new AddTariffResponse(xmlElement, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager());
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse GetAddTariffResponseFromElement(this XmlElement xmlElement,
			string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTariffResponseFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static AddTariffResponse TryGetAddTariffResponseFromElement(this XmlElement xmlElement,
			string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTariffResponseFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddTariffResponse> GetAddTariffResponseArrayFromElement(this XmlElement xmlElement,
			string propertyName, string? defaultPrefix = null, XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTariffResponseFromElement);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<AddTariffResponse> TryGetAddTariffResponseArrayFromElement(
			this XmlElement xmlElement, string propertyName, string? defaultPrefix = null,
			XmlNamespaceManager? nsmgr = null)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix ?? "ns",
				nsmgr ?? xmlElement.DefaultNamespaceManager(), GetAddTariffResponseFromElement);
		}
	}
}
