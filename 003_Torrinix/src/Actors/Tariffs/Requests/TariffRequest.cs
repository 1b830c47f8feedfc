/*
 * Defines the tariff payload carried by tariff request messages: a record holding one ITariff that
 * can be read from JSON or XML and written to both. JSON output is a single "tariff" property
 * written inside an object the caller has already opened. XML output wraps the tariff in its own
 * TariffRequest element in the IEEE 2030.5 namespace. The two static classes expose single,
 * nullable and array reads, each defaulting the XML prefix to "ns" bound to that namespace before
 * calling the internal constructors.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Tariffs.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "TariffRequest")]
	public sealed record TariffRequest : ITariffRequest
	{
		/// <summary>
		/// Public constructor for building a payload in code; the tariff is stored as given.
		/// </summary>
		public TariffRequest(ITariff tariff) => this.Tariff = tariff;
		internal TariffRequest(JsonElement json) => this.Tariff = json.GetTariff("tariff");
		/// <summary>
		/// The tariff child is looked up with the caller's prefix, so the nested lookup uses the
		/// same namespace as this element. Both defaultPrefix and nsmgr are passed through.
		/// </summary>
		internal TariffRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr) => this.Tariff = xmlElement.GetTariffFromElement("tariff", defaultPrefix: defaultPrefix, nsmgr: nsmgr);

		/// <summary>
		/// Writes only the property and no enclosing object, so the caller must already have
		/// started a JSON object. ToXmlAsync, by contrast, writes its own element.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
			writer.WriteObject("tariff", this.Tariff);
		}

		public async ValueTask ToXmlAsync(XmlWriter writer)
		{
			// A null prefix lets the writer pick the prefix for the namespace. Attributes come
			// before children because XmlWriter cannot add attributes after element content.
			await writer.WriteStartElementAsync(null, "TariffRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
			await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
			await WriteXmlElementsAsync(writer).ConfigureAwait(false);
			await writer.WriteEndElementAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// There are no XML attributes, so this returns an already-completed ValueTask without
		/// allocating.
		/// </summary>
		public ValueTask WriteXmlAttributesAsync   (XmlWriter writer)      => default;
		public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
		{
			// The tariff becomes a child element named "tariff", which is the name the XML
			// constructor looks up.
			await writer.WriteObjectToElementAsync("tariff", null, null, this.Tariff).ConfigureAwait(false);
		}

		/// <summary>
		/// The property is init-only, so a changed copy is made with a with-expression rather than
		/// by changing this instance.
		/// </summary>
		[XmlElement("tariff")]
		[JsonPropertyName("tariff")]
		public ITariff Tariff { get; init; }

		/// <summary>
		/// Uses the record's default layout with the PrintMembers the compiler generates. The
		/// output reads "TariffRequest { Tariff = " followed by the tariff's ToString text and "
		/// }".
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("TariffRequest");
			builder.Append(" { ");
			if (PrintMembers(builder)) builder.Append(' ');
			builder.Append('}');
			return builder.ToString();
		}
	}

	public static class TariffRequestJsonSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest GetTariffRequest(this JsonElement element)
		{
			return new(element);
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest GetTariffRequest(this JsonElement element, string propertyName)
		{
			// Reads the named property and builds the payload from it. The static lambda captures
			// nothing, so its delegate can be cached.
			return element.GetObject(propertyName, static (json) => json.GetTariffRequest());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest? TryGetTariffRequest(this JsonElement element, string propertyName)
		{
			return element.TryGetObject(propertyName, static (json) => json.GetTariffRequest());
		}
		
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<TariffRequest> GetTariffRequestArray(this JsonElement element)
		{
			return element.GetObjectArray(static (json) => json.GetTariffRequest());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<TariffRequest> GetTariffRequestArray(this JsonElement element, string propertyName)
		{
			return element.GetObjectArray(propertyName, static (json) => json.GetTariffRequest());
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<TariffRequest>? TryGetTariffRequestArray(this JsonElement element, string propertyName)
		{
			return element.TryGetObjectArray(propertyName, static (json) => json.GetTariffRequest());
		}
	}

	public static class TariffRequestXmlSerializer
	{
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest GetTariffRequestFromElement(this XmlElement xmlElement, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// When the caller passes nothing, this applies the "ns" prefix and a manager that
			// binds it to the 2030.5 namespace. A prefix or manager that is supplied is used
			// unchanged.
			return new TariffRequest(xmlElement, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest GetTariffRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			// Finds the named child with the same prefix and manager. The lambda forwards them so
			// the nested TariffRequest reads its own "tariff" child the same way.
			return xmlElement.GetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetTariffRequestFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static TariffRequest? TryGetTariffRequestFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.TryGetObjectFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetTariffRequestFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<TariffRequest> GetTariffRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.GetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetTariffRequestFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
		[MethodImpl(MethodImplOptions.AggressiveInlining)] public static IReadOnlyList<TariffRequest>? TryGetTariffRequestArrayFromElement(this XmlElement xmlElement, string propertyName, string? defaultPrefix = default, XmlNamespaceManager? nsmgr = default)
		{
			return xmlElement.TryGetObjectArrayFromElement(propertyName, defaultPrefix: defaultPrefix ?? "ns", nsmgr ?? xmlElement.DefaultNamespaceManager("ns", "urn:ieee:std:2030.5:ns"), static (xml, prefix, nsmgr) => xml.GetTariffRequestFromElement(defaultPrefix: prefix, nsmgr: nsmgr));
		}
	}
}
