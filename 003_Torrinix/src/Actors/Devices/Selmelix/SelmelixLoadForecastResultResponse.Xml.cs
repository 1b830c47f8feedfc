/*
 * Reads the response from an XML element's "status" child and writes it as a
 * SelmelixLoadForecastResultResponse element in the urn:ieee:std:2030.5:ns namespace, with no
 * attributes and one status child.
 */
using System;
using System.Xml;
using System.Threading.Tasks;

namespace Torrinix.Actors.Devices.Selmelix
{
#pragma warning disable CS0102

    public sealed partial record SelmelixLoadForecastResultResponse
    {
        internal SelmelixLoadForecastResultResponse(
            XmlElement xmlElement,
            string defaultPrefix,
            XmlNamespaceManager nsmgr) : this (
                status: xmlElement.GetLoadForecastResultResponseStatusFromElement("status", defaultPrefix: "", nsmgr: nsmgr))
        { }



        

        public async ValueTask ToXmlAsync(System.Xml.XmlWriter writer)
        {
            // The steps run as start tag, attributes, children, end tag; attributes have to follow
            // the start tag before any child content, so this order must hold.
            await writer.WriteStartElementAsync(prefix: default, localName: "SelmelixLoadForecastResultResponse", ns: "urn:ieee:std:2030.5:ns").ConfigureAwait(false);
            await this.WriteXmlAttributesAsync(writer).ConfigureAwait(false);
            await this.WriteXmlElementsAsync(writer).ConfigureAwait(false);
            await writer.WriteEndElementAsync().ConfigureAwait(false);
        }

        public ValueTask WriteXmlAttributesAsync(System.Xml.XmlWriter writer) => ValueTask.CompletedTask;

        public async ValueTask WriteXmlElementsAsync(XmlWriter writer)
        {
            // Passes default for both prefix and namespace, leaving them to the writer helper.
            await writer.WriteStringEnumToElementAsync("status", default, default, this.Status).ConfigureAwait(false);
        }
    }
}
