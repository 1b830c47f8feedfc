/*
 * Wraps a single Guid as a record in the 2030.5 namespace and converts it both ways. JsonElement
 * and XmlElement inputs are read through internal constructors that take the "id" value, while
 * ToJson and ToXmlAsync emit that value under the same name. The static class below exposes JSON
 * reading as extension methods, and each variant hands the actual construction to the
 * element-level GetSelmelixRequest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

using Torrinix.Graph;
using Torrinix.Text.Json;

namespace Torrinix.Actors.Groups.Requests
{
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "SelmelixRequest")]
	public sealed record SelmelixRequest : ISelmelixRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		public SelmelixRequest(Guid id)
		{
			this.Id = id;
		}

		internal SelmelixRequest(JsonElement json)
		{
			this.Id = json.GetGuid("id");
		}

		/// <summary>
		/// When called from SelmelixRequestXmlSerializer, defaultPrefix and nsmgr arrive already
		/// defaulted there, and they are only forwarded to the "id" lookup.
		/// </summary>
		internal SelmelixRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			this.Id = xmlElement.GetGuidFromElement("id", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		}

		public void ToJson(Utf8JsonWriter writer)
		{
            // No object braces are written here, so ToJson needs a caller that has opened the JSON
            // object and will close it.
            writer.WriteGuid("id", this.Id);
        }

        /// <summary>
        /// Emits the start tag with a null prefix and the 2030.5 namespace URI, then attributes,
        /// then the id child, then the end tag. That order is required because XmlWriter rejects
        /// attributes once child content has started.
        /// </summary>
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "SelmelixRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// There is nothing to write, so this returns a default ValueTask, which is already
        /// complete, and awaits nothing.
        /// </summary>
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
			await writer.WriteGuidToElementAsync("id", null, null, this.Id).ConfigureAwait(false);
        }

    
		/// <summary>
		/// This element shall contain a 128 bit globally unique identifier (GUID). 
		/// </summary>
		[JsonPropertyName("id")]
		[XmlElement("id")]
		public Guid Id { get; init; }
	}

    /// <summary>
    /// JSON read helpers for SelmelixRequest, built the same way as the group helpers.
    /// </summary>
    public static class SelmelixRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest GetSelmelixRequest(this JsonElement element)
        {
            return new SelmelixRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest GetSelmelixRequest(this JsonElement element, string propertyName)
        {
            return element.GetObject<SelmelixRequest>(propertyName, GetSelmelixRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static SelmelixRequest TryGetSelmelixRequest(this JsonElement element, string propertyName)
        {
            // Uses the same converter as the strict overload, but routes the lookup through
            // TryGetObject instead of GetObject.
            return element.TryGetObject<SelmelixRequest>(propertyName, GetSelmelixRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixRequest> GetSelmelixRequestArray(this JsonElement element)
        {
            return element.GetObjectArray<SelmelixRequest>(GetSelmelixRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixRequest> GetSelmelixRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<SelmelixRequest>(propertyName, GetSelmelixRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<SelmelixRequest> TryGetSelmelixRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<SelmelixRequest>(propertyName, GetSelmelixRequest);
        }
    }
}
