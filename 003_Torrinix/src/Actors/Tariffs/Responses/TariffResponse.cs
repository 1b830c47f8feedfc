/*
 * Wraps one optional tariff as a tariff response, with the same JSON, XML and text handling as
 * AddTariffResponse but under the TariffResponse element name. The helpers in
 * TariffResponseJsonSerializer build instances through the internal JSON constructor, and XML
 * reading goes through the internal XML constructor.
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
	[XmlType("TariffResponse", Namespace = "urn:ieee:std:2030.5:ns")]
	public sealed record TariffResponse : ITariffResponse, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		public TariffResponse(ITariff? tariff = null)
		{
			Tariff = tariff;
		}

		internal TariffResponse(JsonElement json)
		{
			Tariff = TariffJsonSerializer.TryGetTariff(json, "tariff");
		}

		internal TariffResponse(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			// The tariff child is found with an empty prefix through the given namespace manager.
			Tariff = TariffXmlSerializer.TryGetTariffFromElement(xmlElement, "tariff", "", nsmgr);
		}

		public void ToJson(Utf8JsonWriter writer)
		{
			// Emits just the tariff property into the object the caller has opened; writing the
			// braces is left to the caller.
			writer.SafeWriteObject("tariff", Tariff);
		}

		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// The wrapper element carries no prefix. Attributes come before children because
			// XmlWriter refuses attributes once content has started.
			await writer.WriteStartElementAsync(null, "TariffResponse", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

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
			// For a set tariff the text reads "TariffResponse { Tariff = X }", where X is the
			// tariff's own ToString result.
			var builder = new StringBuilder();
				builder.Append("TariffResponse");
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
				// Stops with an exception instead of overflowing the stack when the tariff's text
				// is built inside a very deep call chain.
				RuntimeHelpers.EnsureSufficientExecutionStack();
				builder.Append("Tariff = ");
				builder.Append(Tariff);
				return true;
		}
	}

	/// <summary>
	/// The Try overloads differ from the Get overloads only in calling TryGetObject or
	/// TryGetObjectArray rather than GetObject or GetObjectArray.
	/// </summary>
	public static class TariffResponseJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponse GetTariffResponse(this JsonElement element)
		{
			return new(element);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponse GetTariffResponse(this JsonElement element, string propertyName)
		{
			return element.GetObject(propertyName, GetTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static TariffResponse TryGetTariffResponse(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, GetTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponse> GetTariffResponseArray(this JsonElement element)
		{
			return element.GetObjectArray(GetTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponse> GetTariffResponseArray(this JsonElement element,
			string propertyName)
		{
			return element.GetObjectArray(propertyName, GetTariffResponse);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining)]
		public static IReadOnlyList<TariffResponse> TryGetTariffResponseArray(this JsonElement element,
			string propertyName)
		{
			return element.TryGetObjectArray(propertyName, GetTariffResponse);
		}
	}
}
