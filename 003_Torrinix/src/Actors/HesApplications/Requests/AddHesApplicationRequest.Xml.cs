/*
 * Reads an AddHesApplicationRequest from an XmlElement and writes it back asynchronously.
 * ToXmlAsync opens the element in the urn:ieee:std:2030.5:ns namespace, calls the attribute hook
 * and then the child-element hook, and closes the element. Both hooks are virtual, so derived
 * records can add their own output.
 */
using Torrinix;
using Torrinix.Text.Json;

namespace Torrinix.Actors.HesApplications.Requests
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Serialization;

    public partial record AddHesApplicationRequest
    {
        internal AddHesApplicationRequest(XmlElement xmlElement, string defaultPrefix, XmlNamespaceManager nsmgr)
        {
            HesApplication = xmlElement.GetHesApplicationFromElement("hesApplication", string.Empty, nsmgr);
        }

        public virtual async ValueTask ToXmlAsync(XmlWriter writer)
        {
            await writer.WriteStartElementAsync(prefix: default, "AddHesApplicationRequest", "urn:ieee:std:2030.5:ns").ConfigureAwait(false);

            // An XmlWriter needs attributes written before any child content, so this call has to
            // stay ahead of WriteXmlElementsAsync.
            await WriteXmlAttributesAsync(writer).ConfigureAwait(false);

            await WriteXmlElementsAsync(writer).ConfigureAwait(false);

            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public virtual ValueTask WriteXmlAttributesAsync(XmlWriter writer)
        {
            // Returns a completed ValueTask because this record writes no attributes.
            return default;
        }

        public virtual async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            await writer.WriteObjectToElementAsync(
                "hesApplication",
                default,
                default,
                HesApplication
            ).ConfigureAwait(false);
        }
    }
}
