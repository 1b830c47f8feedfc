/*
 * Holds one Guid and carries it between JSON, XML and the record. The internal constructors read
 * an "id" member or child, and ToJson and ToXmlAsync write it back under the same name. The
 * extension class turns JsonElement lookups into records by passing its element-level reader to
 * the generic Torrinix helpers. As a record, two instances are equal exactly when their Id values
 * match.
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
	/// <summary>
	/// This element contains the globally unique identifier (GUID) of the group. 
	/// </summary>	
	[XmlType(Namespace = "urn:ieee:std:2030.5:ns", TypeName = "GroupRequest")]
	public sealed record GroupRequest : IGroupRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
	{
		/// <summary>
		/// Record for a group GUID in the IEEE 2030.5 namespace, written the same way as
		/// SelmelixRequest.
		/// </summary>
		public GroupRequest(Guid id)
		{
			this.Id = id;
		}

		/// <summary>
		/// Internal, so outside code reaches it through GetGroupRequest. json must be the object
		/// holding the "id" member, not the value itself.
		/// </summary>
		internal GroupRequest(JsonElement json)
		{
			this.Id = json.GetGuid("id");
		}

		internal GroupRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
		{
			this.Id = xmlElement.GetGuidFromElement("id", defaultPrefix: defaultPrefix, nsmgr: nsmgr);
		}

		/// <summary>
		/// Writes only the id member and makes no enclosing object calls, so the caller must
		/// already have opened the object.
		/// </summary>
		public void ToJson(Utf8JsonWriter writer)
		{
            writer.WriteGuid("id", this.Id);
        }

        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "GroupRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // Attributes must come before child elements because XmlWriter accepts attributes only
            // while the start tag is open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            return default;
        }

        /// <summary>
        /// The name "id" must match the JSON code, the XML constructor and the XmlElement attribute
        /// on Id, or written data will not read back.
        /// </summary>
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

    public static class GroupRequestJsonSerializer
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GroupRequest GetGroupRequest(this JsonElement element)
        {
            return new GroupRequest(element);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GroupRequest GetGroupRequest(this JsonElement element, string propertyName)
        {
            // The one-argument GetGroupRequest is the converter for every named, Try and array
            // variant, so all of them build records through the internal JSON constructor.
            return element.GetObject<GroupRequest>(propertyName, GetGroupRequest);
        }
        
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static GroupRequest TryGetGroupRequest(this JsonElement element, string propertyName)
        {
            return element.TryGetObject<GroupRequest>(propertyName, GetGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GroupRequest> GetGroupRequestArray(this JsonElement element)
        {
            return element.GetObjectArray<GroupRequest>(GetGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GroupRequest> GetGroupRequestArray(this JsonElement element, string propertyName)
        {
            return element.GetObjectArray<GroupRequest>(propertyName, GetGroupRequest);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static IReadOnlyList<GroupRequest> TryGetGroupRequestArray(this JsonElement element, string propertyName)
        {
            return element.TryGetObjectArray<GroupRequest>(propertyName, GetGroupRequest);
        }
    }
}
