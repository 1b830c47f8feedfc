/*
 * Gives FirmwareStatusNotificationRequest its XML shape: an XmlType naming its namespace, a
 * positional constructor, an internal XML-parsing constructor and async writers. ToXmlAsync opens
 * the record's element in that namespace, fills it through WriteXmlAttributesAsync and then
 * WriteXmlElementsAsync, and closes it. Those two writers can also be called alone to write
 * content into an element the caller has opened.
 */
using System;
using System.Diagnostics.Contracts;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Torrinix.Graph;
using System.Runtime.CompilerServices;

namespace Torrinix.Actors.Devices.Selmelix.Protocol.OCPP
{
    [XmlType(TypeName = "FirmwareStatusNotificationRequest", Namespace = "urn:ieee:std:2030.5:ns")]
    public sealed partial record FirmwareStatusNotificationRequest : IFirmwareStatusNotificationRequest, IGraphSerializable, IXmlSerialize, IJsonSerialize
    {
        public FirmwareStatusNotificationRequest(Int64 requestId, FirmwareStatus status)
        {
            RequestId = requestId;
            Status = status;
        }
        /// <summary>
        /// Parses the record from XML. requestId and status are both looked up with the caller's
        /// prefix, and changing that prefix changes which nodes match.
        /// </summary>
        internal FirmwareStatusNotificationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            RequestId = xmlElement.GetInt64FromElement("requestId", defaultPrefix, nsmgr);
            Status = xmlElement.GetFirmwareStatusFromElement("status", defaultPrefix, nsmgr);
        }
        public async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(null, "FirmwareStatusNotificationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            // Attributes are written before child elements because XmlWriter accepts attributes
            // only while the start tag is still open.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }
        public ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // The record has no XML attributes, so this returns an already completed ValueTask.
            return default;
        }
        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteInt64ToElementAsync("requestId", null, null, RequestId).ConfigureAwait(false);
            await writer.WriteStringEnumToElementAsync("status", null, null, Status).ConfigureAwait(false);
        }
    }
}
